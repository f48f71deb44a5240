/*
 * Reads settings and status values from the generator over the AEBus command channel. Every method
 * builds an AEBusCmdData under the SYC_1_RF_TECH_AUTO_COMMANDS command and sets a subcommand. Some
 * methods then write a selector, either a fixed code or a value chosen from the power state. Each
 * method runs the command through Comm.Execute and, only when that returns 0, decodes fields from
 * ReceivedData at fixed byte offsets into the caller's ref or out parameters. A nonzero result is
 * returned at once as the method's result. The only shared state written here is MaxCurrentLimit,
 * which GetMaximumCurrentOutputLimit refreshes on each successful read.
 */
namespace VFP.Devices
{
    using AECommLibrary;
    using System;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;
    using VFP.Forms.Main;
    using VFP.Forms.Technical;
    using VFP.Forms.Configuration.IMD;

    /// <summary>
    /// Parent device supporting the functionality for:
    /// 600-6500-801
    /// </summary>
    internal partial class Device_7434752_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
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
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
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
        VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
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
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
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
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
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
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        #region Status and Control.................................................

        // Sends the phase-angle fault timeout code followed by one state byte, then decodes a
        // 32-bit reply. The payload is [code, state], so the code byte must be written before the
        // state byte. The three phase-angle getters in this region differ only in that code byte.
        public virtual int GetModelBasedPhaseAngleFaultTimeout(int state, ref UInt32 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_MODEL_BASED_PARAMS;
            cmd.WriteByte((byte)ReadyModelBasedModelCommandCodes.MODEL_BASED_PHASE_ANGLE_FAULT_TIMEOUT);

            #region Logic
            // Only an exact match with PowerState.OFF takes this branch, which writes 2. ON,
            // pulsing or any other integer all fall to the else branch and send 0.
            if (state == PowerState.OFF)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            #endregion

            // A nonzero return is passed straight back to the caller, and the ref value keeps
            // whatever the caller put in it. Callers should therefore check the result before
            // trusting timeout.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reads the first four reply bytes in host byte order, so the reply must hold at least
            // four bytes.
            timeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Same request layout as the fault timeout getter, with the warning-threshold code
        // instead. For example, state OFF gives the payload [WARNING_THRESHOLD code, 2].
        public virtual int GetModelBasedPhaseAngleWarningThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_MODEL_BASED_PARAMS;
            cmd.WriteByte((byte)ReadyModelBasedModelCommandCodes.MODEL_BASED_PHASE_ANGLE_WARNING_THRESHOLD);

            #region Logic
            if (state == PowerState.OFF)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            #endregion

            // On failure, threshold is left as the caller passed it.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Decodes the threshold as an unsigned 32-bit value from offset 0. It is assigned only
            // after a successful execute.
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Warning timeout read: one code byte, then the state byte (2 for OFF, 0 otherwise), then
        // a 32-bit reply at offset 0.
        public virtual int GetModelBasedPhaseAngleWarningTimeout(int state, ref UInt32 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_MODEL_BASED_PARAMS;
            cmd.WriteByte((byte)ReadyModelBasedModelCommandCodes.MODEL_BASED_PHASE_ANGLE_WARNING_TIMEOUT);

            #region Logic
            if (state == PowerState.OFF)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            #endregion

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Overwritten only on success, like the other two phase-angle getters.
            timeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }
        #endregion

        #region Pulsing............................................................

        /// <summary>
        /// Gets the fixed frequency mode ramp time
        /// </summary>
        /// <param name="state"> Power State Off, On, or Pulsing</param>
        /// <param name="time">Time in microseconds</param>
        /// <returns>0 = success</returns>
        public virtual int GetFixedFrequencyRampTime(int state, ref UInt16 time)
        {
            // This request carries a 16-bit selector word rather than a byte, taken from the
            // subcommand shown here. OFF sends 0 and any other state sends 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_BACKWARD_MATCH_OFFSET;
            #region Logic
            if (state == PowerState.OFF)
            {
                // WriteShort adds two bytes to the payload, so the device sees a 16-bit value here
                // rather than a single byte.
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            #endregion
            // On a nonzero result, time keeps its incoming value.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Reads two bytes at offset 0 as an unsigned value, which the method comment gives in
            // microseconds.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Get the masking time that is requested by the device code at the current
        /// set point frequency.
        /// </summary>
        /// <param name="state">Power state (OFF or ON)</param>
        /// <param name="maskTime">masktime in microseconds</param>
        /// <returns>0 = success</returns>
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            // The requested and actual mask-time getters share this subcommand and differ only in
            // the selector word. Requested sends 0 for OFF and 2 otherwise; actual sends 1 for OFF
            // and 3 otherwise.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_REQUESTED_SETPOINT_MASK_TIME;

            #region Logic
            if (state == PowerState.OFF)
            {
                cmd.WriteShort(0);
            }
            else
            {
                // For example, state ON with the requested getter sends 2. The same state with the
                // actual getter sends 3.
                cmd.WriteShort(2);
            }
            #endregion

            // Errors are returned unchanged, and maskTime is not touched.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // 16-bit mask time from the first two reply bytes.
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Get the masking time that is being used at the current
        /// set point frequency.
        /// </summary>
        /// <param name="state">Power state (OFF or ON)</param>
        /// <param name="maskTime">masktime in microseconds</param>
        /// <returns>0 = success</returns>
        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            // Same subcommand as GetRequestedTuningMaskTime, with odd selectors. For example,
            // state OFF sends 1 here versus 0 there.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_REQUESTED_SETPOINT_MASK_TIME;

            #region Logic
            if (state == PowerState.OFF)
            {
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }
            #endregion

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Decoded the same way as the requested value: two bytes at offset 0.
            maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Reads four ignition parameters from one reply, so a single round trip fills all of them.
        // The state selector is a 16-bit word: 0 for OFF, 1 otherwise.
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_CONFIGURABLE_IGNITION;

            #region Logic
            if (state == PowerState.OFF)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            #endregion

            // If execute fails, none of the four ref parameters is written. Callers never see a
            // partial update from this method.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Reply layout: bytes 0–1 hold step direction, 2–3 detection threshold, 4–7 step size
            // and 8–11 start frequency, so the reply needs at least 12 bytes.
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The 32-bit start frequency is read from offset 8.
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);

            return ret;

        }

        /// <summary>
        /// Get the current tuning mode
        /// </summary>
        /// <param name="mode">0 = None, 1 = Backward, 2 = Forward</param>
        /// <returns>0=success</returns>
        public virtual int GetTuningDelayMode(ref UInt16 mode)
        {
            // Sends no payload and has no state selector, unlike the getters above. The device
            // reply alone decides the mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_SET_TUNING_DELAY_MODE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Mode comes from the first two bytes. The method comment lists 0, 1 and 2 as the
            // expected values.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        #endregion

        #region External Pulsing...................................................

        /// <summary>
        /// Gets the pulse modulation frequency setting from the device.
        /// </summary>
        /// <param name="frequency">current frequency setting in Hz</param>
        /// <returns>0=success</returns>
        public virtual int GetPulsingModulationFrequency(out uint frequency)
        {
            // An out parameter must be assigned on every path. Zeroing it first means a failed
            // read hands the caller 0 rather than a stale value.
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_EXTERNAL_PULSING_SETTINGS;
            // The external pulsing settings subcommand picks its field with a 16-bit code.
            // Frequency and duty cycle share the subcommand and differ only in this code.
            cmd.WriteUShort((ushort)ReadPulseModeSettingsCodes.PULSE_FREQUENCY);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Frequency is a 32-bit unsigned value at offset 0 in Hz, so values above 65535 Hz
            // fit.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the pulse modulation duty cycle from the device.
        /// </summary>
        /// <param name="dutyCycle">current setting in %</param>
        /// <returns>0=success</returns>
        public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
        {
            // Zeroed up front so that any early return leaves a defined value.
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_EXTERNAL_PULSING_SETTINGS;
            // Selects the duty-cycle field of the same external pulsing subcommand used for
            // frequency.
            cmd.WriteUShort((ushort)ReadPulseModeSettingsCodes.DUTY_CYCLE);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // The duty cycle is 16 bits wide, unlike the 32-bit frequency.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the delay between the POWER ON commanded setpoint and internal
        /// mask time for the new setpoint command.
        /// </summary>
        /// <param name="time">time in microseconds</param>
        /// <returns>0 = success</returns>
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            // The GET_STATUS code marks this request as a read of the setpoint change mask time.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_SETPOINT_CHANGE_MASK_TIME;
            cmd.WriteUShort((ushort)MaskTimeCodes.GET_STATUS);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Two bytes at offset 0, in microseconds per the method comment.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }
        #endregion

        #region edge ramping.......................................................

        /// <summary>
        /// Get the current pulsing ramp up and down time from the device.
        /// Range of 0-10000 uS.
        /// </summary>
        /// <param name="time">ramp time setting in uS</param>
        /// <returns>0 = success</returns>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            // No payload is written; the subcommand alone requests the ramp time.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_GET_SET_GAIN_RAMP_TIME;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // The method comment gives a range of 0–10000 µs, which fits in 16 bits.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            // Returns a literal 0, which equals ret here because every nonzero ret has already
            // returned.
            return 0;
        }
        #endregion

        #region Simultaneous Set+Send Commands.....................................

        /// <summary>
        /// Gets the:
        /// 1) Pulse Frequency which is a uint32 with a range of 0 (if in pulsing
        ///    standby) to 500000 Hz.
        /// 2) Pulse Duty Cycle which is a ushort with a range of 5-95 %.
        /// </summary>
        /// <param name="frequency">frequency setpoint in Hz</param>
        /// <param name="duty">duty cycle % in 10ths of a %</param>
        /// <returns>0 = success</returns>
        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            // Frequency and duty cycle arrive together in a single 6-byte reply: frequency in
            // bytes 0–3, duty in bytes 4–5. No request payload is sent.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_GET_SET_PULSE_FREQUENCY_AND_DUTY_CYCLE;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // A value of 0 is in range. The method comment ties it to pulsing standby.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            // Per the parameter note, duty is in tenths of a percent: a raw 500 means 50.0%, and
            // the documented 5–95% range maps to raw 50–950.
            duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return 0;
        }
        #endregion

        #region User Limits Config Read............................................
        /// <summary>
        /// Gets the user defined limit on the maximum generator current output.
        /// 10 to 100% of the system max current output in 0.1% increments.
        /// </summary>
        /// <param name="limit">Current limit Raw -> 9.5367E-07 A/LSB</param>
        /// <returns>0 = success</returns>
        public virtual int GetMaximumCurrentOutputLimit(ref uint limit)
        {
            // Uses the same subcommand as GetUserIgnitionOvercurrentDuration but writes no
            // selector code. That makes the two requests differ only in whether a payload is
            // present.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_POWER_INPUT_LIMITS;
            #region Logic
            // On failure, both limit and MaxCurrentLimit keep their previous values.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The raw value is unscaled: at 9.5367E-07 A per LSB, a raw 1048576 is about 1.0 A.
            // The same raw value is then cached in MaxCurrentLimit so that later conversions can
            // use it without another read.
            limit = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            //Store as current unit so can convert later
            MaxCurrentLimit = limit;
            #endregion
            return ret;
        }

        /// <summary>
        /// Gets the user overcurrent fault dwell time for ignition. The user
        /// ignition overcurrent feature allows the user to latch the normal RF
        /// overcurrent limit for a period of time while attempting to establish
        /// ignition. This allows the user to establish regulation at a power level
        /// significantly different than the configured overcurrent limit.
        /// </summary>
        /// <param name="duration">Range from 0 (disabled) to 1000 ms.</param>
        /// <returns>0 = sucess</returns>
        public virtual int GetUserIgnitionOvercurrentDuration(ref uint duration)
        {
            // Shares the limits subcommand with the current-limit read and picks the ignition
            // overcurrent duration with a 16-bit code.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_POWER_INPUT_LIMITS;
            cmd.WriteUShort((ushort)LimitsCommandCodes.USER_IGNITION_OVERCURRENT_DURATION);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Decoded as 32 bits, although the method comment gives a range of only 0–1000 ms,
            // with 0 meaning disabled.
            duration = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }
        #endregion

        #region Function Code Settings.............................................
        /// <summary>
        /// Get the checksum for the configuration data.
        /// </summary>
        /// <param name="checkSum">16 byte checksum</param>
        /// <returns>0 if successful</returns>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The result must land in a 16-byte array. An array of any other length is replaced,
            // and the caller sees the new one through ref. A 16-byte array is reused and filled in
            // place.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (byte)CommandCodes.SEV_SUBCOMMAND_CHECKSUM;
            #region Logic
            // The CHECKSUM_CONFIG code selects the configuration checksum from the checksum
            // subcommand.
            cmd.WriteUShort((ushort)ReadCheckSumCodes.CHECKSUM_CONFIG);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            #endregion
            // Copies ReceivedDataLength bytes starting at index 0. If the reply is shorter than 16
            // bytes, the rest of a reused array keeps its old contents.
            System.Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);

            return ret;
        }

        #endregion

        #region SyncTech...........................................................

        public virtual int GetSyncTechAutoDataEnabled(out Boolean enabled)
        {
            // Set to false first, so that a failed read returns false.
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (ushort)CommandCodes.SEV_SYNCTECH_PARAMETERS;
            #region Logic
            // All SyncTech reads share one subcommand and choose their field with a 16-bit
            // SyncTechCodes value written here.
            cmd.WriteUShort((ushort)SyncTechCodes.AUTO_DATA_ENABLE);

            // Any nonzero status is returned at once, leaving enabled false.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Only the first reply byte is checked. Any nonzero value maps to true and 0 to false.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);

            #endregion

            return ret;
        }

        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            // Zeroed first, so a failed read reports address 0.
            address = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (ushort)CommandCodes.SEV_SYNCTECH_PARAMETERS;
            #region Logic
            // Requests the auto-data address field of the SyncTech parameters.
            cmd.WriteUShort((ushort)SyncTechCodes.AUTO_DATA_ADDRESS);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // The address is an unsigned 16-bit value taken from the first two reply bytes.
            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            #endregion

            return ret;
        }

        public virtual int GetSyncTechCableTermination(out bool on)
        {
            // Set to false first, so that a failed read reports termination as off.
            on = false;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommandCodes.SYC_1_RF_TECH_AUTO_COMMANDS);
            cmd.SubCommand = (ushort)CommandCodes.SEV_SYNCTECH_PARAMETERS;

            // Requests the cable termination field. Unlike the two methods above, this one has no
            // Logic region, but the request is built the same way.
            cmd.WriteUShort((ushort)SyncTechCodes.CABLE_TERMINATION);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }

            // Same single-byte decoding as the auto-data flag: any nonzero first byte reads as on.
            on = Convert.ToBoolean(cmd.ReceivedData[0]);

            return ret;
        }
        #endregion
    }
}
