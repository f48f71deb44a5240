using System;
using AECommLibrary;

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
        #region IRampParameters

        /// <summary>
        /// Gets the Ramp Parameters
        /// </summary>
        /// <param name="mode">Ramp Mode.</param>
        /// <param name="up">Ramp Up Time in ms.</param>
        /// <param name="down">Ramp Down Time in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            // Out parameters are zeroed first so callers see 0 rather than stale values when the
            // bus call fails and the method returns early.
            mode = 0;
            up = 0;
            down = 0;

            // With no selector written, the reply's ramp fields start at offset 0, unlike the
            // state overload whose reply fields start two bytes later.
            AEBusCmdData eBusCmd = new AEBusCmdData(0x97);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The three fields are consecutive 16-bit words at offsets 0, 2 and 4, read in host
            // byte order, so the reply must hold at least 6 bytes.
            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(eBusCmd.ReceivedData, 4);

            return rval;
        }

        /// <summary>
        /// Gets the Ramp Parameters given a state number
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="mode">Ramp Mode.</param>
        /// <param name="up">Ramp Up Time in ms.</param>
        /// <param name="down">Ramp Down Time in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampParameters(int state, out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            // All three outputs stay 0 if the bus call fails.
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0x97);
            // Get state 0
            if (state == 0)
            {
                eBusCmd.WriteUShort(4);
            }
            // Get state 1
            else
            {
                eBusCmd.WriteUShort(1);
            }

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // In this reply the fields sit two bytes later than in the unselected request (offsets
            // 2, 4, 6), so the reply must hold at least 8 bytes.
            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(eBusCmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(eBusCmd.ReceivedData, 6);

            return rval;
        }

        /// <summary>
        /// Get Ramp Memory Mode
        /// </summary>
        /// <param name="mode">Ramp Mode: 0: RampParameters, 1: RampUpParameter,    2: RampDownParameter</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampMemoryMode(out UInt16 mode)
        {
            // Mode stays 0 if the bus call fails.
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0x97);
            // Selector 2 on command 0x97 returns the memory mode, not the ramp times.
            eBusCmd.WriteUShort(2);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The mode is read at offset 2, not 0, like the other selector-based 0x97 replies.
            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            return rval;
        }

        /// <summary>
        /// Get Ramping Configuration Mode
        /// </summary>
        /// <param name="mode">Ramping and memory configuration Mode: 0: Automatic configuration: setpoint 0 and setpoint 1 are available with 0ms ramping time.	1: manual	configuration: set setpoint 0 using command 0x21; set setpoint 1 using command 0x19 and set ramping time using the 0x97 command.Use 0xAC, 0x24 to set PIN Mode</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampingConfigurationMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0x97);
            // Selector 5 on the same 0x97 command returns the configuration mode.
            eBusCmd.WriteUShort(5);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The mode is read at offset 2, as in the other selector-based 0x97 replies.
            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            return rval;
        }
        #endregion // IRampingParameters


        #region IRetuning

        /// <summary>
        /// Gets the retuning threshold
        /// </summary>
        /// <param name="threshold">Retuning threshold.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRetuningThreshold(ref UInt32 threshold)
        {
            // The threshold is a ref parameter, so it keeps the caller's value when the bus call
            // fails.
            AEBusCmdData eBusCmd = new AEBusCmdData(0x9E);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            threshold = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the Retuning threshold.
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="threshold">Retuning threshold.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRetuningThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0x9E);
            // Get state 0
            if (state == 0)
            {
                eBusCmd.WriteByte(2);
            }
            // Get state 1
            else if (state == 1)
            {
                eBusCmd.WriteByte(1);
            }
            // Get state 2
            else
            {
                eBusCmd.WriteByte(3);
            }

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // Unlike the ramp replies, this one holds the 32-bit threshold at offset 0 even when a
            // selector is sent.
            threshold = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the tune time.
        /// </summary>
        /// <param name="time">Tune time in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneTime(ref UInt32 time)
        {
            // The time is a ref parameter and stays unchanged if the call fails.
            AEBusCmdData eBusCmd = new AEBusCmdData(0x9F);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            time = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the tune time for a state number.
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="time">Tune time in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneTime(int state, ref UInt32 time)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0x9F);
            // The state is sent directly as the selector byte. The cast keeps only the low 8 bits,
            // so 256 goes out as 0 and -1 as 255.
            eBusCmd.WriteByte((byte)state);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            time = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets tune delay.
        /// </summary>
        /// <param name="delay">Start searching delay in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneDelay(ref UInt32 delay)
        {

            // The delay is a ref parameter and stays unchanged if the call fails.
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA0);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets tune delay for a state number.
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="delay">Start searching delay in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneDelay(int state, ref UInt32 delay)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA0);
            // Get state 0
            if (state == 0)
            {
                eBusCmd.WriteByte(2);
            }
            // Get state 1
            else if (state == 1)
            {
                eBusCmd.WriteByte(1);
            }

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The 32-bit value is read at offset 0 whether or not a selector was sent.
            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }
        #endregion //IRetuning


        #region IFrequency

        /// <summary>
        /// Gets the fixed frequency setpoint.
        /// </summary>
        /// <param name="frequency">Frequency.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFixedFrequency(ref UInt32 frequency)
        {
            // With no selector, this returns whatever the unit reports for a bare 0xA1 request,
            // and the frequency stays unchanged on failure.
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA1);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the fixed frequency setpoint.
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="frequency">Frequency.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFixedFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA1);
            // Get state FixedFrequency_0
            if (state == 0)
            {
                eBusCmd.WriteByte(6);
            }
            // Get state FixedFrequency_1
            else if (state == 1)
            {
                eBusCmd.WriteByte(4);
            }
            // Get state NVFixedFrequency
            else
            {
                eBusCmd.WriteByte(0);
            }

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the maximum configured frequency.
        /// </summary>
        /// <param name="frequency">Frequency.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaxFrequency(ref UInt32 frequency)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA1);
            // Selector 2 on 0xA1 is the maximum and selector 3 (below) is the minimum. Selectors
            // 0, 4 and 6 are used by GetFixedFrequency.
            eBusCmd.WriteByte(2);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }

        /// <summary>
        /// Gets the minimum configured frequency.
        /// </summary>
        /// <param name="frequency">Frequency.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMinFrequency(ref UInt32 frequency)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA1);
            eBusCmd.WriteByte(3);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);
            return rval;
        }
        #endregion // IFrequency


        #region IProcessStatus

        /// <summary>
        /// Gets the process status.
        /// </summary>
        /// <param name="processStatus">Process Status</param>
        /// <returns>Error code.</returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the bus call, so on failure the caller gets four zero
            // bytes rather than null.
            processStatus = new byte[4];

            AEBusCmdData eBusCmd = new AEBusCmdData(0xA2);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            // Exactly 4 bytes are copied. Array.Copy throws if the reply holds fewer, and any
            // extra bytes are ignored.
            Array.Copy(eBusCmd.ReceivedData, processStatus, 4);

            return rval;
        }
        #endregion // IProcessStatus


        #region IFansSpeed

        /// <summary>
        /// Gets the Fans Speed in tach counts.
        /// </summary>
        /// <param name="fan1">Fan 1.</param>
        /// <param name="fan2">Fan 2.</param>
        /// <param name="fan3">Fan 3.</param>
        /// <param name="fan4">Fan 4.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFanSpeedsTachCounts(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA3);
            // Selector 0 returns raw tach counts, and selector 2 (below) returns RPM in the same
            // 8-byte layout.
            eBusCmd.WriteByte(0);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            // The four fans are consecutive 16-bit words at offsets 0, 2, 4 and 6. On failure all
            // four ref values keep the caller's values.
            fan1 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 6);

            return rval;
        }

        /// <summary>
        /// Gets the Fans Speed in RPM.
        /// </summary>
        /// <param name="fan1">Fan 1.</param>
        /// <param name="fan2">Fan 2.</param>
        /// <param name="fan3">Fan 3.</param>
        /// <param name="fan4">Fan 4.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA3);
            // Selector 2 on 0xA3 gives RPM and selector 0 gives tach counts. The reply layout is
            // the same for both.
            eBusCmd.WriteByte(2);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            fan1 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(eBusCmd.ReceivedData, 6);

            return rval;
        }
        #endregion // IFanSpeed

 
        #region IExternalFeedbackValue

        /// <summary>
        /// Gets the external feedback value.
        /// </summary>
        /// <param name="value">Feed back value.</param>
        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            // The value is a ref parameter, so it is left untouched when the call fails.
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA8);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            value = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }
        #endregion

        
        #region IPowerLimit

        /// <summary>
        /// Get the user power limit.
        /// </summary>
        /// <param name="limit">Power limit.</param>
        /// <returns>Error code.</returns>
        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xA9);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // Besides returning the limit, this caches it in MaxPower, so a successful read also
            // updates that member. On failure neither the output nor the cache changes.
            limit = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            MaxPower = limit;

            return rval;
        }
        #endregion // IPowerLimit


        #region IReflectedPowerLimit

        /// <summary>
        /// Get the user reflected limit.
        /// </summary>
        /// <param name="limit">Reflected limit.</param>
        /// <returns>Error code.</returns>
        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAA);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The reflected limit is also cached in ReflectedPowerLimit, but only when the read
            // succeeds.
            limit = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            ReflectedPowerLimit = limit;
            
            return rval;
        }
        #endregion // IReflectedPowerLimit


        #region IExternalFeedbackLimit

        /// <summary>
        /// Get the user external feedback limit.
        /// </summary>
        /// <param name="limit">External limit.</param>
        /// <returns>Error code.</returns>
        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAB);
            // Selector 0 on 0xAB is the user limit and selector 1 is the maximum value. Only the
            // maximum is cached, in MaxExternalLimit.
            eBusCmd.WriteByte(0);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            limit = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            
            return rval;
        }

        /// <summary>
        /// Gets the maximum external feedback value.
        /// </summary>
        /// <param name="value">Maximum external feedback value.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAB);
            eBusCmd.WriteByte(1);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            value = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            // The maximum is kept in MaxExternalLimit, and only on success.
            MaxExternalLimit = value;

            return rval;
        }
        #endregion // IExternalFeedbackLimit


        #region IPulsing

        /// <summary>
        /// Gets the Pulse Master Slave Mode
        /// </summary>
        /// <param name="mode">Pulse Master Slave Mode.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Command 0xAC is multiplexed by a 16-bit selector. Selector 1 is master/slave mode,
            // and each getter below differs only in its selector and reply width.
            eBusCmd.WriteShort(1);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            // The mode is also cached in PulseMasterSlaveMode, but only when the read succeeds.
            PulseMasterSlaveMode = mode;

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Output On/Off
        /// </summary>
        /// <param name="onOff">Pulse Sync Output On/Off: 0: Off, 1: On.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncOutput(out UInt16 onOff)
        {
            onOff = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(2);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            onOff = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Input Delay
        /// </summary>
        /// <param name="delay">Pulse Sync Input Delay in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Selector 4 returns a 32-bit value, whereas selectors 1 and 2 return 16-bit words, so
            // the reply width depends on the selector.
            eBusCmd.WriteShort(4);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Memory Mode (Regulation mode)
        /// </summary>
        /// <param name="mode">Pulse Memory Mode.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseMemoryMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(5);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Explicit Enable Mode
        /// </summary>
        /// <param name="mode">Pulse Explicit Enable Mode.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(6);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Enable Pulsing
        /// </summary>
        /// <param name="enabled">Pulsing Enabled: False: Disabled, True: Enabled</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(7);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            // BitConverter.ToBoolean tests only the first reply byte, so any nonzero value there
            // means enabled.
            enabled = BitConverter.ToBoolean(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulsing Arc Management Mode
        /// </summary>
        /// <param name="mode">Arc Management Mode.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseArcManagementMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(8);

            int rval = Comm.Execute(eBusCmd, true);


            if (rval != 0)
                return rval;

            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);
            // The arc management mode is also cached in PulseArcMode, and only on success.
            PulseArcMode = mode;

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Master only Slave Maximum On Time Value
        /// </summary>
        /// <param name="time">Slave Maximum on Time Value in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetSlaveMaxOnTime(ref UInt32 time)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Selector 9 is the same value the state overload sends for any nonzero state.
            eBusCmd.WriteShort(9);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            time = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Master only Slave Maximum On Time Value
        /// </summary>
        /// <param name="state">Experiment state number.</param>
        /// <param name="time">Slave Maximum on Time Value in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetSlaveMaxOnTime(int state, ref UInt32 time)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Get state 0
            if (state == 0)
            {
                eBusCmd.WriteShort(19);
            }
            // Get state 1
            else
            {
                eBusCmd.WriteShort(9);
            }

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            time = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Output Mode
        /// </summary>
        /// <param name="mode">Sync Output Mode.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncOutputMode(out UInt16 mode)
        {
            mode = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(10);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            mode = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Slave Duty Cycle
        /// </summary>
        /// <param name="cycle">Minimum Required Slave Off Time.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSlaveDutyCycle(ref UInt32 cycle)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(11);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            cycle = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Get Pulse Sync Delay
        /// </summary>
        /// <param name="state">0: Pulse OFF State, 1: Pulse ON state	(R/W capable)</param>
        /// <param name="delay">Sync delay (ns).</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncDelay(int state, ref UInt32 delay)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Get OFF State
            if (state == 0)
            {
                eBusCmd.WriteShort(13);

            }
            // Get ON State
            else
            {
                eBusCmd.WriteUShort(12);

            }

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            // Both selectors return a 32-bit delay at offset 0.
            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Minimum Pulsing Frequency
        /// </summary>
        /// <param name="frequency">Minimum Pulsing Freqency in Hz.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMinimumPulsingFrequency(out UInt32 frequency)
        {
            frequency = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Selectors 14 and 15 return 32-bit frequencies, while 16 and 17 below return 16-bit
            // duty cycles.
            eBusCmd.WriteShort(14);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Maximum Pulsing Frequency
        /// </summary>
        /// <param name="frequency">Maximum Pulsing Freqency in Hz.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaximumPulsingFrequency(out UInt32 frequency)
        {
            frequency = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(15);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            frequency = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Minimum Pulsing Duty Cycle
        /// </summary>
        /// <param name="dutyCycle">Minimum Pulsing Duty Cycle in %.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMinimumDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(16);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            dutyCycle = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Maximum Pulsing Duty Cycle
        /// </summary>
        /// <param name="dutyCycle">Maximum Pulsing Duty Cycle in %.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaximumDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(17);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            dutyCycle = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Input Fault Timeout
        /// </summary>
        /// <param name="timeout">Pulse Sync Input Fault Timeout in ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Selector 18 returns a 16-bit timeout, while the selectors around it (9, 19, 20-22)
            // return 32-bit values.
            eBusCmd.WriteShort(18);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            timeout = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Output 0 Delay
        /// </summary>
        /// <param name="delay">Pulse Sync Output 0 Delay in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncOutput0Delay(out UInt32 delay)
        {
            delay = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            // Selectors 20, 21 and 22 are sync outputs 0, 1 and 2. Each reply is a 32-bit delay at
            // offset 0.
            eBusCmd.WriteShort(20);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Output 1 Delay
        /// </summary>
        /// <param name="delay">Pulse Sync Output 1 Delay in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncOutput1Delay(out UInt32 delay)
        {
            delay = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(21);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }

        /// <summary>
        /// Gets the Pulse Sync Output 2 Delay
        /// </summary>
        /// <param name="delay">Pulse Sync Output 2 Delay in ns.</param>
        /// <returns>Error code.</returns>
        public virtual int GetPulseSyncOutput2Delay(out UInt32 delay)
        {
            delay = 0;

            AEBusCmdData eBusCmd = new AEBusCmdData(0xAC);
            eBusCmd.WriteShort(22);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            delay = BitConverter.ToUInt32(eBusCmd.ReceivedData, 0);

            return rval;
        }
        #endregion // IPulsing


        #region IPowerDissipation

        /// <summary>
        /// Gets the power dissipation.
        /// </summary>
        /// <param name="dissipation">Power dissipation</param>
        /// <returns>Error code.</returns>
        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            // The dissipation is a ref parameter, left unchanged on failure.
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAD);

            int rval = Comm.Execute(eBusCmd, true);

            if (rval != 0)
                return rval;

            dissipation = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }
        #endregion // IPowerDissipation


        #region IDACs

        /// <summary>
        /// Gets the state of any DAC.
        /// </summary>
        /// <param name="device">Device.</param>
        /// <param name="channel">Channel.</param>
        /// <param name="value">Value.</param>
        /// <returns>Error code.</returns>
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xAE);
            // The device byte is sent before the channel byte, so the argument order fixes the
            // request layout.
            eBusCmd.WriteByte(device);
            eBusCmd.WriteByte(channel);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            value = BitConverter.ToUInt16(eBusCmd.ReceivedData, 0);

            return rval;
        }
        #endregion // IDACs


        #region IUserCard

        /// <summary>
        /// Gets the Input Latch Data.
        /// </summary>
        /// <param name="data">Input Latch Data.</param>
        /// <returns>Error code.</returns>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xB4);
            // Selector 0 on 0xB4 returns the input latch. Only the first reply byte is used.
            eBusCmd.WriteByte((byte)0);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            data = eBusCmd.ReceivedData[0];

            return rval;
        }
        #endregion // IUserCard


        #region ISPIBusADCData

        /// <summary>
        /// Gets the SPI Motherboard Onboard ADCs Data.
        /// </summary>
        /// <param name="data">ADC data.</param>
        /// <returns>Error code.</returns>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData eBusCmd = new AEBusCmdData(0xB5);
            // Selector 0 on 0xB5 returns the motherboard onboard ADC block.
            eBusCmd.WriteByte((byte)0);

            int rval = Comm.Execute(eBusCmd, true);
            if (rval != 0)
                return rval;

            // The array is sized from ReceivedDataLength, so an empty reply yields a zero-length
            // array. On failure the caller's array reference is left as it was passed in.
            data = new byte[eBusCmd.ReceivedDataLength];
            Array.Copy(eBusCmd.ReceivedData, data, data.Length);

            return rval;
        }
        #endregion // ISPIBusADCData
    }
}
