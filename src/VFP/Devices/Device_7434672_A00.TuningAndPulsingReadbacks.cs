using AECommLibrary;
using System;
using System.Runtime.InteropServices;
namespace VFP.Devices
{
    partial class Device_7434672_A00 : AEDevice,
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
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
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
        VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor,
        VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        VFP.Forms.Technical.Thermistor.IAuxControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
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

        #region A00Commands

        #region Frequency Step Maximum

        /// <summary>
        /// Gets the maximum frequency step for tuning.
        /// </summary>
        /// <param name="max">Maximum frequency step</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            // Every getter in this region uses command 248 and picks the setting with SubCommand;
            // the number after it selects which tuning parameter is read, so changing it reads a
            // different setting.
            AEBusCmdData getFrequencyStepMaximum = new AEBusCmdData(248);
            getFrequencyStepMaximum.SubCommand = 2;
            // A non-zero result leaves the ref argument untouched, so callers keep whatever value
            // they passed in when the bus call fails.
            int result = Comm.Execute(getFrequencyStepMaximum, true);
            if (result != 0)
                return result;
            // Only the first four bytes of the reply are read; a reply shorter than four bytes
            // makes BitConverter throw rather than return an error code.
            max = BitConverter.ToUInt32(getFrequencyStepMaximum.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Step-Up Gain

        /// <summary>
        /// Gets the step up gain for tuning.
        /// </summary>
        /// <param name="gain">Step up gain</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData getStepUpGain = new AEBusCmdData(248);
            getStepUpGain.SubCommand = 3;
            int result = Comm.Execute(getStepUpGain, true);
            if (result != 0)
                return result;
            gain = BitConverter.ToUInt16(getStepUpGain.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Step-Down Gain

        /// <summary>
        /// Gets the step down gain for tuning.
        /// </summary>
        /// <param name="gain">Step down gain</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData getStepDownGain = new AEBusCmdData(248);
            getStepDownGain.SubCommand = 4;
            int result = Comm.Execute(getStepDownGain, true);
            if (result != 0)
                return result;
            gain = BitConverter.ToUInt16(getStepDownGain.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Gamma Threshold

        /// <summary>
        /// Gets the high forward power threshold for high gamma.
        /// </summary>
        /// <param name="threshold">High gamma threshold value</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData getGammaThresholdHigh = new AEBusCmdData(248);
            getGammaThresholdHigh.SubCommand = 6;
            int result = Comm.Execute(getGammaThresholdHigh, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(getGammaThresholdHigh.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the high forward power threshold for high gamma for a specific tuning state.
        /// </summary>
        /// <param name="state">Tuning Mask State ( 0 or 1 )</param>
        /// <param name="threshold">High gamma threshold value</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData getGammaThresholdHigh = new AEBusCmdData(248);
            getGammaThresholdHigh.SubCommand = 6;
            if (state == 0)
                getGammaThresholdHigh.WriteUShort(2);
            else if (state == 1)
                getGammaThresholdHigh.WriteUShort(1);
            else
                getGammaThresholdHigh.WriteUShort(3);

            int result = Comm.Execute(getGammaThresholdHigh, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(getGammaThresholdHigh.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the low forward power threshold for high gamma.
        /// </summary>
        /// <param name="threshold">Low gamma threshold value</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData getGammaThresholdLow = new AEBusCmdData(248);
            getGammaThresholdLow.SubCommand = 7;
            int result = Comm.Execute(getGammaThresholdLow, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(getGammaThresholdLow.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the low forward power threshold for high gamma for a specific tuning state.
        /// </summary>
        /// <param name="state">Tuning Mask State ( 0 or 1 )</param>
        /// <param name="threshold">Low gamma threshold value</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData getGammaThresholdLow = new AEBusCmdData(248);
            getGammaThresholdLow.SubCommand = 7;
            // Same state mapping as the high threshold: 0 goes out as 2, 1 as 1, anything else as
            // 3.
            if (state == 0)
                getGammaThresholdLow.WriteUShort(2);
            else if (state == 1)
                getGammaThresholdLow.WriteUShort(1);
            else
                getGammaThresholdLow.WriteUShort(3);
            int result = Comm.Execute(getGammaThresholdLow, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(getGammaThresholdLow.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Maximum Tuning Count

        /// <summary>
        /// Gets the maximum tuning count for auto tuning.
        /// </summary>
        /// <param name="count">Maximum tuning count</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData getMaxTuningCount = new AEBusCmdData(248);
            getMaxTuningCount.SubCommand = 8;
            int result = Comm.Execute(getMaxTuningCount, true);
            if (result != 0)
                return result;
            count = BitConverter.ToUInt16(getMaxTuningCount.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Maximum Tuning Count Pulsing

        /// <summary>
        /// Gets the maximum tuning count for auto tuning for Pulsing.
        /// </summary>
        /// <param name="count">Maximum tuning count</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData getMaxTuningCount = new AEBusCmdData(248);
            getMaxTuningCount.SubCommand = 8;
            // This differs from GetMaxTuningCount only by the extra 16-bit argument 1 sent after
            // the subcommand, which selects the pulsing value. It is written with WriteShort, not
            // WriteUShort, but the value 1 has the same bytes either way.
            getMaxTuningCount.WriteShort(1);
            int result = Comm.Execute(getMaxTuningCount, true);
            if (result != 0)
                return result;
            count = BitConverter.ToUInt16(getMaxTuningCount.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Ignition Mode

        /// <summary>
        /// Gets the ignition mode.
        /// </summary>
        /// <param name="mode">Ignition mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData getIgnitionMode = new AEBusCmdData(248);
            getIgnitionMode.SubCommand = 15;
            int result = Comm.Execute(getIgnitionMode, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(getIgnitionMode.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Lock mode

        /// <summary>
        /// Gets the lock mode for the coarse step in CEX frequency tuning.
        /// </summary>
        /// <param name="LockMode">Lock mode for the coarse step</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData getCexLockMode = new AEBusCmdData(248);
            getCexLockMode.SubCommand = 16;
            int result = Comm.Execute(getCexLockMode, true);
            if (result != 0)
                return result;
            LockMode = BitConverter.ToUInt16(getCexLockMode.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Scan Step Size

        /// <summary>
        /// Gets the frequency/phase scan step size for frequency/phase tuning.
        /// </summary>
        /// <param name="stepSize">Frequency/Phase scan step size</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData getScanStepSize = new AEBusCmdData(248);
            getScanStepSize.SubCommand = 17;
            int result = Comm.Execute(getScanStepSize, true);
            if (result != 0)
                return result;
            // The reply is decoded as a 16-bit value and widened into the uint, so only the first
            // two bytes are used and the result never exceeds 65535.
            stepSize = BitConverter.ToUInt16(getScanStepSize.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Output Mode

        /// <summary>
        /// Gets the CEX IQ Output mode.
        /// </summary>
        /// <param name="OutputMode">CEX IQ Output mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData getCexOutputMode = new AEBusCmdData(248);
            getCexOutputMode.SubCommand = 20;
            int result = Comm.Execute(getCexOutputMode, true);
            if (result != 0)
                return result;
            OutputMode = BitConverter.ToUInt16(getCexOutputMode.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Tuning Step Time

        /// <summary>
        /// Gets the step time for tuning.
        /// </summary>
        /// <param name="time">Step time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData getStepTime = new AEBusCmdData(248);
            getStepTime.SubCommand = 22;
            int result = Comm.Execute(getStepTime, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(getStepTime.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the step time for tuning for a specific state 0 or 1.
        /// </summary>
        /// <param name="state">State ( 0 or 1 )</param>
        /// <param name="time">Step time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData getStepTime = new AEBusCmdData(248);
            getStepTime.SubCommand = 22;
            // Same state mapping as the gamma thresholds: state 0 is sent as 2, state 1 as 1, and
            // any other value as 3.
            if (state == 0)
            {
                getStepTime.WriteUShort(2);
            }
            else if (state == 1)
            {
                getStepTime.WriteUShort(1);
            }
            else
            {
                getStepTime.WriteUShort(3);
            }
            int result = Comm.Execute(getStepTime, true);
            if (result != 0)
                return result;
            time = BitConverter.ToUInt16(getStepTime.ReceivedData, 0);
            return result;
        }


        #endregion

        #region Tuning Gain Delay

        /// <summary>
        /// Gets the time delay between gain increment(-ve increment)
        /// at the tuning threshold in auto tuning mode.
        /// </summary>
        /// <param name="delay">Gain Change Delay</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData getTuningGainDelay = new AEBusCmdData(248);
            getTuningGainDelay.SubCommand = 23;
            int result = Comm.Execute(getTuningGainDelay, true);
            if (result != 0)
                return result;
            delay = BitConverter.ToUInt16(getTuningGainDelay.ReceivedData, 0);
            return result;
        }

        #endregion

        #region CEX Output Phase Offset

        /// <summary>
        /// Gets the CEX Output Phase Offset.
        /// </summary>
        /// <param name="OutputPhaseOffset">CEx RF Output Phase Offset</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData getCEXOutputPhaseOffset = new AEBusCmdData(248);
            getCEXOutputPhaseOffset.SubCommand = 44;
            int result = Comm.Execute(getCEXOutputPhaseOffset, true);
            if (result != 0)
                return result;
            OutputPhaseOffset = BitConverter.ToUInt16(getCEXOutputPhaseOffset.ReceivedData, 0);
            return result;
        }

        #endregion

        #region User Power Correction Coefficients

        /// <summary>
        /// Gets the forward power correction coefficient.
        /// </summary>
        /// <param name="coeff">Forward power correction coefficient</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData getUserPowerCorrectionCoefficient = new AEBusCmdData(248);
            getUserPowerCorrectionCoefficient.SubCommand = 45;
            int result = Comm.Execute(getUserPowerCorrectionCoefficient, true);
            if (result != 0)
                return result;
            coeff = BitConverter.ToInt16(getUserPowerCorrectionCoefficient.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Memory Modes

        /// <summary>
        /// Get the Memory mode of the user-configurable power limit and power limit correction parameters.
        /// </summary>
        /// <param name="mode">Memory mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData getUserLimitMemoryMode = new AEBusCmdData(248);
            getUserLimitMemoryMode.SubCommand = 49;
            int result = Comm.Execute(getUserLimitMemoryMode, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(getUserLimitMemoryMode.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the fixed tuning frequency memory mode.
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData getFixedFrequencyMemoryMode = new AEBusCmdData(248);
            getFixedFrequencyMemoryMode.SubCommand = 51;
            int result = Comm.Execute(getFixedFrequencyMemoryMode, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(getFixedFrequencyMemoryMode.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Variable To Fixed Frequency Tuning Mode

        /// <summary>
        /// Gets the variable to fixed frequency tuning mode.
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData getVariableToFixedTuningMode = new AEBusCmdData(248);
            getVariableToFixedTuningMode.SubCommand = 52;
            int result = Comm.Execute(getVariableToFixedTuningMode, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(getVariableToFixedTuningMode.ReceivedData, 0);
            return result;
        }


        /// <summary>
        /// Gets the fixed to variable frequency tuning mode.
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData setFixedToVariable = new AEBusCmdData(248);
            setFixedToVariable.SubCommand = 52;
            // This shares subcommand 52 with GetVariableToFixedTuningMode; the only difference is
            // the argument 1, which selects the fixed-to-variable mode instead.
            setFixedToVariable.WriteUShort(1);
            int result = Comm.Execute(setFixedToVariable, true);
            if (result != 0)
                return result;
            mode = BitConverter.ToUInt16(setFixedToVariable.ReceivedData, 0);
            return result;
        }
        #endregion

        #region User Readback Filter Configuration

        /// <summary>
        /// Gets the user readback filter configuration of the user extension card.
        /// </summary>
        /// <param name="UserReadbackDAC">User readback DAC</param>
        /// <param name="UserFilterTimeConstant">User filter time constant</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC,
                                    out uint UserFilterTimeConstant)
        {
            // Out parameters are zeroed first so they have a defined value even when the bus call
            // fails.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData getUserReadbackFilterConfig = new AEBusCmdData(248);
            getUserReadbackFilterConfig.SubCommand = 53;
            int result = Comm.Execute(getUserReadbackFilterConfig, true);
            if (result != 0)
                return result;
            // The reply is packed with no padding: one byte for the DAC selection, then a 32-bit
            // time constant starting at offset 1.
            UserReadbackDAC = getUserReadbackFilterConfig.ReceivedData[0];

            UserFilterTimeConstant = BitConverter.ToUInt32(getUserReadbackFilterConfig.ReceivedData, 1);
            return result;
        }
        #endregion

        #region Dual Pulsing Setpoint

        /// <summary>
        /// Gets the dual pulsing controls. 
        /// </summary>
        /// <param name="pulsingEnabled">Pulsing mode</param>
        /// <param name="pulsingDutyCycle">Duty cycle</param>
        /// <param name="pulsingFrequency">Pulsing frequency</param>
        /// <param name="state1SyncDelay">State 1 master sync delay</param>
        /// <param name="state1Setpoint">State 1 setpoint</param>
        /// <param name="state1RegulationMode">State 1 regulation mode</param>
        /// <param name="state1AutoFreqTuning">State 1 auto frequency tuning</param>
        /// <param name="state1FixedFreq">State 1 fixed tuning frequency</param>
        /// <param name="state1TuningStartFreq">State 1 tuning start frequency</param>
        /// <param name="state0SyncDelay">State 0 master sync delay</param>
        /// <param name="state0Setpoint">State 0 setpoint</param>
        /// <param name="state0RegulationMode">State 0 regulation mode</param>
        /// <param name="state0AutoFreqTuning">State 0 auto frequency tuning</param>
        /// <param name="state0FixedFreq">State 0 fixed tuning frequency</param>
        /// <param name="state0TuningStartFreq">State 0 tuning start frequency</param>
        /// <param name="state0MaxOnTime">State 0 maximum on time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled,
            ref ushort pulsingDutyCycle,
            ref uint pulsingFrequency,
            ref uint state1SyncDelay,
            ref uint state1Setpoint,
            ref ushort state1RegulationMode,
            ref ushort state1AutoFreqTuning,
            ref uint state1FixedFreq,
            ref uint state1TuningStartFreq,
            ref uint state0SyncDelay,
            ref uint state0Setpoint,
            ref ushort state0RegulationMode,
            ref ushort state0AutoFreqTuning,
            ref uint state0FixedFreq,
            ref uint state0TuningStartFreq,
            ref uint state0MaxOnTime)
        {
            AEBusCmdData getDualPulsingControls = new AEBusCmdData(248);
            getDualPulsingControls.SubCommand = 54;
            // The argument 2 is sent before the unit returns the dual pulsing block; the reply is
            // read as one fixed layout of at least 60 bytes.
            getDualPulsingControls.WriteUShort(2);
            int result = Comm.Execute(getDualPulsingControls, true);
            if (result != 0)
                return result;
            pulsingEnabled = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 4);
            state1SyncDelay = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 8);
            state1Setpoint = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 12);
            // Offsets 18 to 21 after the state 1 regulation mode are skipped, so the auto tuning
            // flag is read at 22 and not at 18.
            state1RegulationMode = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 16);
            state1AutoFreqTuning = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 22);
            state1FixedFreq = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 24);
            state1TuningStartFreq = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 28);
            state0SyncDelay = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 32);
            state0Setpoint = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 36);
            // State 0 repeats the state 1 layout 24 bytes later, for example the sync delay at 8
            // and 32, the setpoint at 12 and 36, and auto tuning at 22 and 46. Offsets 42 to 45
            // are skipped in the same way.
            state0RegulationMode = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 40);
            state0AutoFreqTuning = BitConverter.ToUInt16(getDualPulsingControls.ReceivedData, 46);
            state0FixedFreq = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 48);
            state0TuningStartFreq = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 52);
            // The state 0 maximum on time is the last field, so the block must hold at least 60
            // bytes or this read throws.
            state0MaxOnTime = BitConverter.ToUInt32(getDualPulsingControls.ReceivedData, 56);
            return result;
        }

        #endregion

        #region Fast DAQ
        /// <summary>
        /// Gets the fast data acquisition memory type.
        /// </summary>
        /// <param name="type">Memory type</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData getFastDAQMemoryType = new AEBusCmdData(248);
            getFastDAQMemoryType.SubCommand = 55;
            // Subcommand 55 is shared by the fast data capture getters, and the argument selects
            // the field: 1 memory type, 2 trigger source, 3 trigger position, 4 sample rate.
            getFastDAQMemoryType.WriteUShort(1);
            int result = Comm.Execute(getFastDAQMemoryType, true);
            if (result != 0)
                return result;
            type = BitConverter.ToUInt16(getFastDAQMemoryType.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the fast data acquisition trigger source.
        /// </summary>
        /// <param name="source">Trigger source</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData getFastDAQTriggerSource = new AEBusCmdData(248);
            getFastDAQTriggerSource.SubCommand = 55;
            getFastDAQTriggerSource.WriteUShort(2);
            int result = Comm.Execute(getFastDAQTriggerSource, true);
            if (result != 0)
                return result;
            source = BitConverter.ToUInt16(getFastDAQTriggerSource.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the fast data acquisition trigger position.
        /// </summary>
        /// <param name="position">Trigger position</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData getFastDAQTriggerPosition = new AEBusCmdData(248);
            getFastDAQTriggerPosition.SubCommand = 55;
            getFastDAQTriggerPosition.WriteUShort(3);
            int result = Comm.Execute(getFastDAQTriggerPosition, true);
            if (result != 0)
                return result;
            position = BitConverter.ToUInt16(getFastDAQTriggerPosition.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the fast data acquisition sample rate.
        /// </summary>
        /// <param name="rate">Sample rate</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData getFastDAQSampleRate = new AEBusCmdData(248);
            getFastDAQSampleRate.SubCommand = 55;
            getFastDAQSampleRate.WriteUShort(4);
            int result = Comm.Execute(getFastDAQSampleRate, true);
            if (result != 0)
                return result;
            // Only the sample rate is read as 32 bits; the other subcommand 55 fields are 16-bit.
            rate = BitConverter.ToUInt32(getFastDAQSampleRate.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the fast data acquisition status.
        /// </summary>
        /// <param name="acquireData">Acquire data</param>
        /// <param name="armed">Armed</param>
        /// <param name="triggered">Triggered</param>
        /// <param name="dataAvailable">Data available</param>
        /// <param name="dataOverflow">Data overflow</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQStatus(ref bool acquireData,
            ref bool armed,
            ref bool triggered,
            ref bool dataAvailable,
            ref bool dataOverflow)
        {
            AEBusCmdData getFastDAQStatus = new AEBusCmdData(248);
            getFastDAQStatus.SubCommand = 56;
            int result = Comm.Execute(getFastDAQStatus, true);
            if (result != 0)
                return result;
            // Each flag is one bit of the first status byte: bit 0 acquire, bit 1 armed, bit 2
            // triggered, bit 3 data available, bit 4 overflow. For example, a status of 0x0A means
            // armed and data available.
            byte status = getFastDAQStatus.ReceivedData[0];
            acquireData = (status & 0x01) == 1;
            armed = (status & 0x02) == 0x02;
            triggered = (status & 0x04) == 0x04;
            dataAvailable = (status & 0x08) == 0x08;
            dataOverflow = (status & 0x10) == 0x10;
            return result;
        }

        /// <summary>
        /// Gets fast data acquisition data.
        /// </summary>
        /// <param name="channel">Channel</param>
        /// <param name="pageNum">Page number</param>
        /// <param name="data">Data</param>
        /// <param name="lastPageNum">Last page number</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastDAQData(ushort channel,
            ushort pageNum,
            ref byte[] data,
            ref ushort lastPageNum)
        {
            AEBusCmdData getFastDAQData = new AEBusCmdData(248);
            getFastDAQData.SubCommand = 57;
            getFastDAQData.WriteUShort(channel);
            getFastDAQData.WriteUShort(pageNum);
            // The second argument is false here while every other getter passes true, so the page
            // reply is not handled the same way as the other replies.
            int result = Comm.Execute(getFastDAQData, false);
            if (result != 0)
                return result;
            // The reply has a header: the last page number at offset 2, the payload length at
            // offset 4, and the payload starting at offset 8. Bytes 0 to 1 and 6 to 7 are not
            // read.
            lastPageNum = BitConverter.ToUInt16(getFastDAQData.ReceivedData, 2);
            ushort dataLen = BitConverter.ToUInt16(getFastDAQData.ReceivedData, 4);
            // A fresh array is made for each page, sized exactly to the length the unit reports.
            // If the reported length reaches past the received bytes, Array.Copy throws.
            data = new byte[dataLen];
            Array.Copy(getFastDAQData.ReceivedData, 8, data, 0, dataLen);
            return result;
        }
        #endregion

        #region Power Edge Ramping

        /// <summary>
        /// Gets the power edge ramping time for state1 and state0.
        /// </summary>
        /// <param name="state1Time">State 1 ramp time</param>
        /// <param name="state0Time">State 0 ramp time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData getPowerRampTime = new AEBusCmdData(248);
            getPowerRampTime.SubCommand = 58;
            // A byte argument of 1 is sent, not the 16-bit argument the other subcommands use.
            getPowerRampTime.WriteByte(1);
            int result = Comm.Execute(getPowerRampTime, true);
            if (result != 0)
                return result;

            state1Time = BitConverter.ToUInt16(getPowerRampTime.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(getPowerRampTime.ReceivedData, 2);
            return result;
        }

        /// <summary>
        /// Gets the power edge ramping time for state1, state0 and the off state.
        /// </summary>
        /// <param name="state1Time">State 1 ramp time</param>
        /// <param name="state0Time">State 0 ramp time</param>
        /// <param name="offStateTime">Off state ramp time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;
            AEBusCmdData getPowerRampTime = new AEBusCmdData(248);
            getPowerRampTime.SubCommand = 58;
            // This sends the same request as the two-value overload; the off-state time is just a
            // third 16-bit field read at offset 4, which the shorter overload ignores.
            getPowerRampTime.WriteByte(1);
            int result = Comm.Execute(getPowerRampTime, true);
            if (result != 0)
                return result;

            state1Time = BitConverter.ToUInt16(getPowerRampTime.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(getPowerRampTime.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(getPowerRampTime.ReceivedData, 4);
            return result;
        }

        #endregion

        #region Statistics

        /// <summary>
        /// Gets the statistics raw data.
        /// </summary>
        /// <param name="data">Statistics data</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData getStatisticsData = new AEBusCmdData(248);
            getStatisticsData.SubCommand = 60;
            int result = Comm.Execute(getStatisticsData, true);
            if (result != 0)
                return result;
            // The caller's buffer is reused when it already matches the reply length, and is
            // replaced otherwise. The data argument must not be null, since its Length is read
            // here.
            if (data.Length != getStatisticsData.ReceivedDataLength)
                data = new byte[getStatisticsData.ReceivedDataLength];
            // The copy runs for data.Length bytes, which equals the received reply length.
            Array.Copy(getStatisticsData.ReceivedData, data, data.Length);
            return result;
        }
        #endregion

        #region Fast Ignition
        /// <summary>
        /// Gets the current fast ignition sweep time.
        /// </summary>
        /// <param name="CurrentSweepTime">Current sweep time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData getFastIgnitionSweepTime = new AEBusCmdData(248);
            getFastIgnitionSweepTime.SubCommand = 62;
            int result = Comm.Execute(getFastIgnitionSweepTime, true);
            if (result != 0)
                return result;
            CurrentSweepTime = BitConverter.ToUInt16(getFastIgnitionSweepTime.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the current fast ignition sweep time.
        /// </summary>
        /// <param name="state">State 0/1</param>
        /// <param name="CurrentSweepTime">Current sweep time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData getFastIgnitionSweepTime = new AEBusCmdData(248);
            getFastIgnitionSweepTime.SubCommand = 62;
            // Unlike the tuning step time and gamma thresholds, this state goes out unmapped:
            // state 0 is sent as 0 and every other value, not only 1, is sent as 1.
            if (state == 0)
                getFastIgnitionSweepTime.WriteUShort(0);
            else
                getFastIgnitionSweepTime.WriteUShort(1);
            int result = Comm.Execute(getFastIgnitionSweepTime, true);
            if (result != 0)
                return result;
            CurrentSweepTime = BitConverter.ToUInt16(getFastIgnitionSweepTime.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the current fast ignition ramp time.
        /// </summary>
        /// <param name="CurrentRampTime">Current ramp time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData getFastIgnitionRampTime = new AEBusCmdData(248);
            getFastIgnitionRampTime.SubCommand = 63;
            int result = Comm.Execute(getFastIgnitionRampTime, true);
            if (result != 0)
                return result;
            CurrentRampTime = BitConverter.ToUInt16(getFastIgnitionRampTime.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// Gets the current fast ignition ramp time.
        /// </summary>
        /// <param name="state">State 0/1</param>
        /// <param name="CurrentSweepTime">Current ramp time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
        {
            AEBusCmdData getFastIgnitionRampTime = new AEBusCmdData(248);
            getFastIgnitionRampTime.SubCommand = 63;
            // Same selector as the sweep time overload: 0 for state 0 and 1 for every other state.
            if (state == 0)
                getFastIgnitionRampTime.WriteUShort(0);
            else
                getFastIgnitionRampTime.WriteUShort(1);
            int result = Comm.Execute(getFastIgnitionRampTime, true);
            if (result != 0)
                return result;
            CurrentSweepTime = BitConverter.ToUInt16(getFastIgnitionRampTime.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Frequency Edge Ramping

        /// <summary>
        /// Gets the frequency edge ramping time for state1 and state0.
        /// </summary>
        /// <param name="state1Time">State 1 ramp time</param>
        /// <param name="state0Time">State 0 ramp time</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData getFrequencyRampTime = new AEBusCmdData(248);
            getFrequencyRampTime.SubCommand = 64;
            getFrequencyRampTime.WriteByte(1);
            int result = Comm.Execute(getFrequencyRampTime, true);
            if (result != 0)
                return result;

            state1Time = BitConverter.ToUInt16(getFrequencyRampTime.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(getFrequencyRampTime.ReceivedData, 2);
            return result;
        }

        #endregion

        #region Measured Pulsing Parameters

        /// <summary>
        /// Gets the measured pulsing parameters at PSync In.
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData pulsingParameters = new AEBusCmdData(248);
            pulsingParameters.SubCommand = 65;
            // Subcommand 65 measures at two points: argument 0 for the pulse sync input and
            // argument 1 for the RF output. Both replies hold a 32-bit frequency followed by a
            // 16-bit duty cycle at offset 4.
            pulsingParameters.WriteUShort(0);
            int result = Comm.Execute(pulsingParameters, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(pulsingParameters.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(pulsingParameters.ReceivedData, 4);
            return result;
        }

        /// <summary>
        /// Gets the measured pulsing parameters at RF Output.
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <param name="dutyCycle">Duty Cycle</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData pulsingParameters = new AEBusCmdData(248);
            pulsingParameters.SubCommand = 65;
            pulsingParameters.WriteUShort(1);
            int result = Comm.Execute(pulsingParameters, true);
            if (result != 0)
                return result;
            frequency = BitConverter.ToUInt32(pulsingParameters.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(pulsingParameters.ReceivedData, 4);
            return result;
        }

        #endregion

        #region Statistics Time Window

        /// <summary>
        /// Gets the time window for statistics.
        /// </summary>
        /// <param name="window">Time window</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData getStatisticsWindow = new AEBusCmdData(248);
            getStatisticsWindow.SubCommand = 68;
            int result = Comm.Execute(getStatisticsWindow, true);
            if (result != 0)
                return result;
            window = BitConverter.ToUInt16(getStatisticsWindow.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Pulsing Frequency Percent Error Threshold

        /// <summary>
        /// Gets the last pulsing frequency percent error threshold.
        /// </summary>
        /// <param name="threshold">Last pulsing frequency percent error threshold</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData getPulseFrequencyWarningThreshold = new AEBusCmdData(248);
            getPulseFrequencyWarningThreshold.SubCommand = 69;
            // Subcommand 69 selects the threshold by argument: 1 for the frequency percent error
            // threshold and 2 for the duty cycle percent error threshold.
            getPulseFrequencyWarningThreshold.WriteUShort(1);
            int result = Comm.Execute(getPulseFrequencyWarningThreshold, true);
            if (result != 0)
                return result;

            threshold = BitConverter.ToUInt16(getPulseFrequencyWarningThreshold.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Pulsing Duty Cycle Percent Error Threshold

        /// <summary>
        /// Gets the last pulsing duty cycle percent error threshold.
        /// </summary>
        /// <param name="threshold">Last pulsing duty cycle percent error threshold</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData getPulseDutyCycleWarningThreshold = new AEBusCmdData(248);
            getPulseDutyCycleWarningThreshold.SubCommand = 69;
            getPulseDutyCycleWarningThreshold.WriteUShort(2);
            int result = Comm.Execute(getPulseDutyCycleWarningThreshold, true);
            if (result != 0)
                return result;
            threshold = BitConverter.ToUInt16(getPulseDutyCycleWarningThreshold.ReceivedData, 0);
            return result;
        }

        #endregion

        #region Pulsing Measurement Errors And Warnings

        /// <summary>
        /// Gets the pulsing errors and warnings.
        /// </summary>
        /// <param name="freqError">Frequency percent error</param>
        /// <param name="dutyError">Duty cycle percent error</param>
        /// <param name="freqWarning">Frequency warning status</param>
        /// <param name="dutyWarning">Duty cycle warning status</param>
        /// <param name="freqFault">Frequency fault status</param>
        /// <param name="dutyFault">Duty cycle fault status</param>
        /// <param name="hiPowerFault">High power at state 0 fault status</param>
        /// <returns>Status code representing communication result</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError,
                                                                    out ushort dutyError,
                                                                    out byte freqWarning,
                                                                    out byte dutyWarning,
                                                                    out byte freqFault,
                                                                    out byte dutyFault,
                                                                    out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData pulsingParameters = new AEBusCmdData(248);
            pulsingParameters.SubCommand = 70;
            pulsingParameters.WriteUShort(1);
            int result = Comm.Execute(pulsingParameters, true);
            if (result != 0)
                return result;
            // The reply holds two 16-bit percent errors followed by five single-byte statuses at
            // offsets 4 to 8, so at least 9 bytes are needed.
            freqError = BitConverter.ToUInt16(pulsingParameters.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(pulsingParameters.ReceivedData, 2);
            freqWarning = pulsingParameters.ReceivedData[4];
            dutyWarning = pulsingParameters.ReceivedData[5];
            freqFault = pulsingParameters.ReceivedData[6];
            dutyFault = pulsingParameters.ReceivedData[7];
            hiPowerFault = pulsingParameters.ReceivedData[8];
            return result;
        }

        #endregion

        #endregion

    }

}
