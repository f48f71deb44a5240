/*
 * Reads auto stability, frequency tuning, fast data acquisition, pulsing, statistics and reflected
 * power values from the generator, each with one query on bus command 248. Every getter follows
 * the same path: it builds an AEBusCmdData for command 248, sets a sub-command that picks the
 * parameter group, writes a selector for most groups, passes the command to Comm.Execute, and
 * decodes fixed byte offsets of ReceivedData with BitConverter only when the returned status is 0.
 * BitConverter reads in the host's byte order, so on the usual x86 and x64 hosts the replies are
 * decoded as little-endian. The methods keep no state of their own beyond the shared Comm link,
 * and each returns the device status for the caller to check.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AECommLibrary;
using System.Threading;

namespace VFP.Devices
{
    /// <summary>
    /// Encapsulates device-specific code
    /// </summary>
    internal partial class Device_7434741_A00 : AEDevice,
                                        VFP.Forms.Main.Input.IPowerOnOff,
                                        VFP.Forms.Main.Input.IControlMode,
                                        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
                                        VFP.Forms.Main.Input.IRegulationMode,
                                        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
                                        VFP.Forms.Main.Input.ISetpoint,
                                        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
                                        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
                                        VFP.Forms.Main.Readout.IExternalReadbackBias,
                                        VFP.Forms.Main.Info.IUnitInfo,
                                        VFP.Forms.Main.Info.IFenneRo,
                                        VFP.Forms.Main.Info.IProcessStatus,
                                        VFP.Forms.Main.Info.IGeneratorReadings,
                                        VFP.Forms.Main.Info.IFaultsWarnings,
                                        VFP.Forms.Main.IBasicViewDualPulsing,
                                        VFP.Forms.Main.IBasicViewStandard,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
                                        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IIgnitionMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStep,
                                        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
                                        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
                                        VFP.Forms.Configuration.Frequency.IFrequencySkip,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, //replaces its parent
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, //replaces its parent
                                        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                                        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                                        VFP.Forms.Configuration.Frequency.IFastIgnition,
                                        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                                        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
                                        VFP.Forms.Configuration.Pulsing.IPulsingMode,
                                        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
                                        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
                                        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
                                        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
                                        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
                                        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
                                        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, //replaces its parent
                                        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
                                        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
                                        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
                                        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
                                        VFP.Forms.Configuration.Limits.IPowerLimits, //replaces its parent
                                        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
                                        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
                                        VFP.Forms.Configuration.ArcManagement.IArcConfiguration, //replaces its parent
                                        VFP.Forms.Configuration.ArcManagement.IArcStatus,
                                        VFP.Forms.Configuration.SerialPort.ISerialPort,
                                        VFP.Forms.Configuration.Network.INetwork,
                                        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                        VFP.Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty, //replaces its parent
                                        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, //replaces its parent
                                        VFP.Forms.Configuration.IEditRecipeDualPulsing, //replaces its parent
                                        VFP.Forms.Configuration.IEditRecipe, //replaces its parent
                                        VFP.Forms.Configuration.Recipe.IRecipeOperation,
                                        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
                                        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
                                        VFP.Forms.Configuration.UserCard.IUserCardConfiguration, //replaces its parent
                                        VFP.Forms.Configuration.CEX.ICexControl,
                                        VFP.Forms.Configuration.RTC.IRealTimeClock,
                                        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
                                        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, //replaces its parent
                                        VFP.Forms.Configuration.AutoStability.IAutoStability, //replaces its parent
                                        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
                                        VFP.Forms.Configuration.Watchdog.IWatchdog,
                                        VFP.Forms.Configuration.IMD.IIMDControl,
                                        VFP.Forms.Configuration.PIN.IPINReadOnly,
                                        VFP.Forms.Technical.PIN.IPINEdit, //replaces its parent
                                        VFP.Forms.Technical.PIN.ITemporaryPINEdit, //replaces its parent
                                        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit, //replaces its parent
                                        VFP.Forms.Technical.PIN.IExtendedPINEdit, //replaces its parent
                                        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, //replaces its parent
                                        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
                                        VFP.Forms.Technical.Fan.IFanOperation4,
                                        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
                                        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
                                        VFP.Forms.Technical.LEDPanel.ILEDPanel,
                                        VFP.Forms.Technical.DCSection.IACLine3Phase,
                                        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
                                        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
                                        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
                                        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
                                        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
                                        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
                                        VFP.Forms.Technical.ControlLoop.IDACSlider,
                                        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
                                        VFP.Forms.Technical.SPIBusADCData.IUserCardADC, //replaces its parent
                                        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
                                        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
                                        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
                                        VFP.Forms.Technical.Measurement.IMeasurementData,
                                        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
                                        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
                                        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
                                        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
                                        VFP.Forms.Technical.DMA.IDCSectionFPGA,
                                        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno,
                                        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
                                        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, //replaces its parent
                                        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
                                        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
                                        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
                                        VFP.Forms.Technical.UserCard.IUserCardBase,
                                        VFP.Forms.Technical.UserCard.IOutputLatchData,
                                        VFP.Forms.Technical.UserCard.IInputLatchData,
                                        VFP.Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
                                        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
                                        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
                                        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
                                        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
                                        VFP.Forms.EEPROM.IEEPROM, //replaces its parent
                                        VFP.Forms.Logging.ILogging,
                                        VFP.Forms.SmithChart.ISmithChart,
                                        VFP.Forms.Statistics.IStatisticsDisplay, //replaces its parent
                                        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                        VFP.Forms.Monitor.IMonitor,
                                        VFP.Forms.DataLogging.IDataLogging,
                                        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
                                        VFP.Forms.DataLogging.IInternalLogging, //replaces its parent
                                        VFP.Forms.DataLogging.ILoggingEvent,
                                        VFP.Forms.DataLogging.ICommunicationLogging, //replaces its parent
                                        VFP.Forms.DataLogging.ICustomerInternalDataLogging, //replaces its parent
                                        VFP.Forms.SweepLog.ISweepLogWithPSync,
                                        VFP.Forms.SweepLog.ISweepLog, //replaces its parent
                                        VFP.Forms.TuningLog.ITuningLog,
                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
                                        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, //replaces its parent
                                        VFP.Forms.FastDAQ.IFastDAQ,
                                        VFP.Forms.ResetStatistics.IResetStatistics,
                                        VFP.Forms.AutoRun.IAutoRun,
                                        VFP.Forms.ConfigFileEditor.IConfigFile, //replaces its parent
                                        VFP.Forms.EasyButton.IEasyButtonConfigFile, //replaces its parent
                                        VFP.Forms.EasyButton.IEasyButton //replaces its parent
    {
        #region AEDevice methods

        #region Communications commands (mostly SetupInfo)

        /// <summary>
        /// Get the Auto Stability Mode currently in use.
        /// </summary>
        /// <param name="StabilityMode"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            // Sub-command 47 groups the auto stability parameters, and the ushort written next
            // picks which one the device returns, here 1. The getters below for start delay, enter
            // and exit thresholds, ramp rate, step size, the two tuning thresholds and the
            // oscillation monitor differ only in this selector, which runs from 2 to 9.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(1);

            // The second argument is true here and for most getters in this file; only the fast
            // DAQ status and data reads pass false. Any nonzero status skips decoding completely,
            // so ReceivedData is never read after a failed query.
            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // Only the first two reply bytes are used. A reply starting 0x02 0x00 gives 2 on a
                // little-endian host. StabilityMode is a ref parameter, so on a nonzero status it
                // keeps whatever value the caller passed in.
                StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            // The device status is passed back unchanged, and callers must check it before
            // trusting StabilityMode.
            return status;
        }

        /// <summary>
        /// Get the Auto Stability Start Delay in ms.
        /// </summary>
        /// <param name="StartDelay"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            // Selector 2 of sub-command 47 returns the start delay. The value is passed through
            // without scaling, so the units are the device's own.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(2);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The delay fills reply bytes 0 and 1, so the largest delay this field can carry
                // is 65535.
                StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Enter Threshold.
        /// </summary>
        /// <param name="EnterThreshold"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            // Selector 3 returns the enter threshold. The exit threshold has its own selector, so
            // reading both takes two round trips.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(3);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The threshold is decoded as an unsigned 16-bit value without scaling. On failure
                // the caller's value stays.
                EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Exit Threshold.
        /// </summary>
        /// <param name="ExitThreshold"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            // Selector 4 returns the exit threshold. The reply has the same layout, a two-byte
            // value at offset 0.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(4);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }


        /// <summary>
        /// Get the Auto Stability Ramp Rate.
        /// </summary>
        /// <param name="rampRate"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            // Selector 5 of sub-command 47 returns the ramp rate.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(5);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // The ramp rate is written only on status 0, like every other ref output in this
                // group.
                rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Step Size.
        /// </summary>
        /// <param name="stepSize"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
        {
            // Selector 6 returns the step size.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(6);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Tuning Threshold #1.
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
        {
            // Selectors 7 and 8 return the two tuning thresholds through the same code path, so
            // this method and the next differ only in the selector value.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(7);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Tuning Threshold #2.
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
        {
            // Selector 8 returns tuning threshold #2. The reply layout is the same as for
            // threshold #1.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(8);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Auto Stability Oscillation Monitor.
        /// </summary>
        /// <param name="monitor"></param>
        /// <returns></returns>
        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
        {
            // Selector 9 is the last in the auto stability group and returns the oscillation
            // monitor as a plain ushort.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 47;
            cmd.WriteUShort(9);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Reads the fixed frequency memory mode with sub-command 51. No selector is written, so
        // the request carries nothing beyond the sub-command. mode is written only on status 0.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 51;

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Variable to Fixed Frequency Tuning Mode
        /// </summary>
        /// <param name="mode">returns the tuning mode</param>
        /// <returns></returns>
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            // Sub-command 52 holds two tuning modes. Selector 0 reads the variable-to-fixed
            // direction, and selector 1, in the next method, reads the fixed-to-variable
            // direction.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 52;
            cmd.WriteUShort(0);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Fixed to Variable Frequency Tuning Mode
        /// </summary>
        /// <param name="mode">returns the tuning mode</param>
        /// <returns></returns>
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            // Selector 1 gives the fixed-to-variable tuning mode. The reply is decoded the same
            // way as selector 0.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 52;
            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Gets user readback filter configuration.
        /// </summary>
        /// <param name="UserReadbackDAC"></param>
        /// <param name="UserFilterTimeConstant"></param>
        /// <returns></returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Both outputs are cleared first because out parameters must be assigned on every
            // path. On a nonzero status the caller sees 0 and 0 rather than stale values.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            // Sub-command 53 takes no selector, and one reply holds both filter settings.
            cmd.SubCommand = 53;

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                UserReadbackDAC = cmd.ReceivedData[0];
                // The time constant starts at byte 1, right after the one-byte DAC field, so the
                // reply is packed with no padding. For reply bytes 0x03 0x10 0x27 0x00 0x00, the
                // DAC is 3 and the time constant is 0x00002710, which is 10000.
                UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
            }

            return status;
        }

        /// <summary>
        /// Get Dual Pulsing Controls.
        /// </summary>
        /// <param name="pulsingEnabled"></param>
        /// <param name="pulsingDutyCycle"></param>
        /// <param name="pulsingFrequency"></param>
        /// <param name="stateOneSyncDelay"></param>
        /// <param name="stateOneSetpoint"></param>
        /// <param name="stateOneRegulationMode"></param>
        /// <param name="stateOneAutoFreqTuning"></param>
        /// <param name="stateOneFixedFreq"></param>
        /// <param name="stateOneTuningStartFreq"></param>
        /// <param name="stateZeroSyncDelay"></param>
        /// <param name="stateZeroSetpoint"></param>
        /// <param name="stateZeroRegulationMode"></param>
        /// <param name="stateZeroAutoFreqTuning"></param>
        /// <param name="stateZeroFixedFreq"></param>
        /// <param name="stateZeroTuningStartFreq"></param>
        /// <returns></returns>
        public virtual int GetDualPulsingControls(
            ref UInt16 pulsingEnabled,
            ref UInt16 pulsingDutyCycle,
            ref UInt32 pulsingFrequency,
            ref UInt32 stateOneSyncDelay,
            ref UInt32 stateOneSetpoint,
            ref UInt16 stateOneRegulationMode,
            ref UInt16 stateOneAutoFreqTuning,
            ref UInt32 stateOneFixedFreq,
            ref UInt32 stateOneTuningStartFreq,
            ref UInt32 stateZeroSyncDelay,
            ref UInt32 stateZeroSetpoint,
            ref UInt16 stateZeroRegulationMode,
            ref UInt16 stateZeroAutoFreqTuning,
            ref UInt32 stateZeroFixedFreq,
            ref UInt32 stateZeroTuningStartFreq)
        {
            // Sub-command 54 with selector 1 returns the whole dual pulsing control block in one
            // reply, and the block is split into fifteen fields below.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 54;

            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd, true);

            // Every output is a ref parameter, so a failed query leaves all fifteen caller values
            // untouched, never just some of them.
            if (status == 0)
            {
                // The shared fields come first: enable at byte 0, duty cycle at 2 and pulsing
                // frequency at 4. They are followed by a state one section from byte 8 and a state
                // zero section from byte 32, each 24 bytes long with the same internal layout.
                pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
                stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
                stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
                stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
                // Bytes 18 to 21, between the state one regulation mode and its auto tuning flag,
                // are not decoded. The state zero section skips the matching bytes 42 to 45. The
                // last field ends at byte 55, so BitConverter throws if the reply is shorter than
                // 56 bytes.
                stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
                stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
                stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
                // State zero offsets are the state one offsets plus 24. For example, sync delay
                // moves from 8 to 32, and tuning start frequency moves from 28 to 52.
                stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
                stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
                stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
                stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
                stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
                stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ memory type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            // Sub-command 55 groups the fast DAQ settings by a ushort selector: 1 for memory type,
            // 2 for trigger source, 3 for trigger position and 4 for sample rate.
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;

            cmd.WriteUShort(1);

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // The memory type is a two-byte code at offset 0, and the caller's value stays
                // when the status is nonzero.
                type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ trigger source.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;

            // Selector 2 returns the trigger source. Only its first two bytes are read here.
            cmd.WriteUShort(2);

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Retrieves the external threshold trigger source
        /// </summary>
        /// <param name="source"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;

            // This method uses the same selector 2 as GetFastDAQTriggerSource, so both read the
            // same reply. This one also takes a threshold from bytes 2 and 3, which
            // GetFastDAQTriggerSource leaves unread.
            cmd.WriteUShort(2);

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                // source and threshold are both ref parameters, so on a nonzero status both keep
                // the caller's values.
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ trigger position.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;

            // Selector 3 returns the trigger position as a two-byte value.
            cmd.WriteUShort(3);

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ sample rate.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 55;

            // Selector 4 is the only one in this group whose reply is decoded as four bytes, so
            // rates above 65535 come through whole.
            cmd.WriteUShort(4);

            int status = Comm.Execute(cmd, true);

            if (status == 0)
            {
                // As an example, the bytes 0x40 0x42 0x0F 0x00 decode to 0x000F4240, which is
                // 1000000.
                rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ status.
        /// </summary>
        /// <param name="acquireData"></param>
        /// <param name="armed"></param>
        /// <param name="triggered"></param>
        /// <param name="dataAvailable"></param>
        /// <param name="dataOverflow"></param>
        /// <returns></returns>
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // Sub-command 56 sends no selector, and the reply is a single status byte.
            cmd.SubCommand = 56;


            // This call passes false as the second argument to Execute, and so does
            // GetFastDAQData, while the configuration getters pass true.
            int status = Comm.Execute(cmd, false);

            if (status == 0)
            {
                // Each flag is one bit of the first reply byte: 0x01 for acquire, 0x02 for armed,
                // 0x04 for triggered, 0x08 for data available and 0x10 for overflow. Bits 0x20 to
                // 0x80 are not read. For example, 0x0B sets acquireData, armed and dataAvailable,
                // and leaves triggered and dataOverflow false. All five flags come from one byte,
                // so they describe the same moment.
                byte statusValue = cmd.ReceivedData[0];
                acquireData = (statusValue & 0x01) == 0x01 ? true : false;
                armed = (statusValue & 0x02) == 0x02 ? true : false;
                triggered = (statusValue & 0x04) == 0x04 ? true : false;
                dataAvailable = (statusValue & 0x08) == 0x08 ? true : false;
                dataOverflow = (statusValue & 0x10) == 0x10 ? true : false;
            }

            return status;
        }

        /// <summary>
        /// Get Fast DAQ data page.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="pageNum"></param>
        /// <param name="data"></param>
        /// <param name="lastPageNum"></param>
        /// <returns></returns>
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 57;

            // Sub-command 57 takes two ushort arguments, channel first and then page number. The
            // order of these writes is the request layout, so swapping them would ask for a
            // different page.
            cmd.WriteUShort(channel);  //the channel we want data for
            cmd.WriteUShort(pageNum);

            // Like the status read, this passes false to Execute.
            int status = Comm.Execute(cmd, false);

            if (status == 0)
            {
                // The reply starts with an 8-byte header: bytes 2 and 3 hold the last page number,
                // and bytes 4 and 5 hold the payload length. Bytes 0, 1, 6 and 7 are not decoded.
                // A caller can request page numbers up to lastPageNum to read a channel's whole
                // capture.
                lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                UInt16 dataLength = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                // Every successful call replaces the caller's array with a new one of exactly the
                // payload length, so the array passed in may be null or any size. A dataLength of
                // 0 yields an empty array.
                data = new byte[dataLength];
                // For a dataLength of 512, this copies reply bytes 8 through 519. Array.Copy
                // throws if ReceivedData holds fewer than 8 plus dataLength bytes.
                Array.Copy(cmd.ReceivedData, 8, data, 0, dataLength);
            }

            return status;
        }

        /// <summary>
        /// Get the Power Edge Ramp Times for the selected rising/falling setpoint.
        /// </summary>
        /// <param name="state1Time"></param>
        /// <param name="state0Time"></param>
        /// <param name="offStateTime"></param>
        /// <returns></returns>
        public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time, out UInt16 offStateTime)
        {
            // All three outputs start at 0, so a failed query leaves zeros rather than unassigned
            // values.
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 58;
            // This sub-command takes a one-byte selector instead of a ushort, so the request is
            // one byte shorter than the other selector-based queries here.
            cmd.WriteByte(1);//1 = selects "get" operation

            int status = Comm.Execute(cmd, true);
            if (0 == status)
            {
                // The reply holds three consecutive ushorts: state 1 at byte 0, state 0 at byte 2
                // and the off state at byte 4.
                state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }

            return status;
        }
        /// <summary>
        /// Get the Statistics data structure.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 60;
            // Sub-command 60 with selector 2 returns the statistics structure. Its length is taken
            // from ReceivedDataLength rather than a fixed size, so the code does not depend on the
            // structure's layout.
            cmd.WriteUShort(2);

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // When the caller's array is larger than the reply, only the reply's bytes are
                // copied.
                if (data.Length < cmd.ReceivedDataLength)
                {
                    // A 100-byte array passed against a 240-byte reply is replaced by a new
                    // 240-byte array, so callers must use the reference handed back. data must not
                    // be null, because its Length is read first.
                    data = new byte[cmd.ReceivedDataLength];
                }

                // The copy starts at index 0 of both arrays. When data is larger than the reply,
                // the bytes past ReceivedDataLength keep their old contents; for example, a
                // 300-byte array after a 240-byte reply still holds its earlier bytes 240 to 299.
                Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);
            }

            return status;
        }

        /// <summary>
        /// Get the initial sweeping time since the last ignition
        /// </summary>
        /// <param name="CurrentSweepTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // Sub-commands 62 and 63 take no selector, and each returns one ushort at offset 0.
            cmd.SubCommand = 62;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the current Fast Ignition Ramp time.
        /// </summary>
        /// <param name="CurrentRampTime"></param>
        /// <returns></returns>
        public virtual int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            // Sub-command 63 returns the current fast ignition ramp time. On failure the caller's
            // value stays.
            cmd.SubCommand = 63;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the Frequency Edge Ramp Times for the selected rising/falling setpoint.
        /// </summary>
        /// <param name="state1Time"></param>
        /// <param name="state0Time"></param>
        /// <returns></returns>
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 64;
            // As in the power edge ramp getter, a one-byte 1 selects the get operation. Here only
            // two ushorts come back, state 1 at byte 0 and state 0 at byte 2, with no off-state
            // value.
            cmd.WriteByte(1);//1 = selects "get" operation

            int status = Comm.Execute(cmd, true);
            if (0 == status)
            {
                state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            }

            return status;
        }

        /// <summary>
        /// Gets the  measured value of the input frequency and duty cycle of the PSync In signal.
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            // Sub-command 65 takes two ushorts: the first picks the measured signal, and the
            // second picks what the reply contains. The three methods that use it differ only in
            // these values and in how they split the reply.
            cmd.SubCommand = 65;
            cmd.WriteUShort(0); //0: select "pulse sync in"
            cmd.WriteUShort(2); //2: including frequency & duty cycle only

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // Frequency is four bytes at offset 0 and duty cycle is two bytes at offset 4, so
                // the reply needs at least 6 bytes. Neither value is scaled.
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }

            return status;
        }

        /// <summary>
        /// Gets the  measured value of the output frequency and duty cycle of the RF output signal.
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 65;
            // The reply layout matches the PSync In read. Only the signal selector changes, from 0
            // to 1.
            cmd.WriteUShort(1); //1: select "RF output signal"
            cmd.WriteUShort(2); //2: including frequency & duty cycle only

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }

            return status;
        }

        /// <summary>
        /// Gets the measured value of the time between the pulsing state change and the RF power output, on the rising edge for a specified operation state (0: state 0, 1: state 1).
        /// </summary>
        /// <param name="state1Delay"></param>
        /// <param name="state0Delay"></param>
        /// <returns></returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay, out UInt16 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 65;
            // With selector 3 and edge 0, the reply holds two ushort delays: state 1 at byte 0,
            // then state 0 at byte 2.
            cmd.WriteUShort(3); //3: select "Dynamic pulse state to RF output"
            cmd.WriteUShort(0); //0: select "Rising edge"

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
                state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            }

            return status;
        }

        // Sub-command 66 groups the reflected power settings by a ushort selector: 2 fault
        // threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 warning count and
        // 7 fault count. Thresholds are decoded as 16-bit values and timeouts and counts as
        // 32-bit, so each getter's output type must match its selector. The out value is 0 when
        // the query fails.
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(2); //Reflected Fault Threshold

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        // The fault timeout is four bytes at offset 0, so values above 65535 arrive whole.
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(3); //Reflected Fault timeout

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                FaultTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Selector 4 returns the warning timeout, decoded the same way as the fault timeout.
        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(4); //Reflected Warning timeout

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                WarningTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Selector 5 returns the warning threshold as two bytes at offset 0, matching the fault
        // threshold's width.
        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(5); //Reflected Warning threshold

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                WarningThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Selector 6 returns the warning count as a 32-bit value. A count of 70000 arrives as the
        // bytes 0x70 0x11 0x01 0x00.
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(6); //Reflected Warning count

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                WarningCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Selector 7 returns the fault count, decoded the same way as the warning count.
        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 66;
            cmd.WriteUShort(7); //Reflected Fault count

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                FaultCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }

            return status;
        }

        // Sub-command 67 takes no selector and returns the sweep auto frequency mode in its first
        // two bytes. mode keeps the caller's value on failure.
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 67;

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the pulse frequency warning threshold.
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 69;
            // Sub-command 69 groups the pulse warning thresholds: selector 1 is frequency and
            // selector 2 is duty cycle. Both return a ushort at offset 0.
            cmd.WriteUShort(1); //get Frequency Warning Threshold

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            return status;
        }

        /// <summary>
        /// Get the pulse duty cycle warning threshold.
        /// </summary>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData(248);
            cmd.SubCommand = 69;
            // This method differs from the frequency threshold getter only in selector 2.
            cmd.WriteUShort(2); //get Duty cycle Warning Threshold

            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }

            // A real threshold of 0 and a failed read both leave threshold at 0, so the returned
            // status is the only way to tell them apart.
            return status;
        }

        #endregion

        #endregion
    }
}
