namespace VFP.Devices
{
    using System;
    using System.Resources;
    using System.Diagnostics;
    using AECommLibrary;
    using VFP.Forms.Logging;
    using System.Windows.Forms;
    using VFP.Forms.Statistics;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Main.Info;
    using VFP.Forms.EasyButton;
    using VFP.Forms.Monitor;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.SweepLog;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.TuningLog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.AutoRun;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Main;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.Pulsing;

    /// <summary>
    /// Device for Model 7434760-A00
    /// </summary>
    partial class Device_7434760_A00 : AEDevice, IPowerOnOff,
                                          IFrequencyReadoutSingleDualPulsing,
                                          IPowerReadoutSingleDualPulsing,
                                          IRegulationModeMultiLevelPulsing,
                                          IRegulationMode,
                                          IControlMode,
                                          ISetpoint,
                                          ISetpointDualLevelPulsing,
                                          IExternalReadbackBias,
                                          IUnitInfo,
                                          IGeneratorReadings,
                                          IFenneRo,
                                          IProcessStatus,
                                          IFaultsWarnings,
                                          IBasicViewDualPulsing,
                                          IBasicViewStandard,
                                          ISerialPort,
                                          INetwork,
                                          IWatchdog,
                                          IPowerLimitsCorrectionCoeffUserMemoryMode,
                                          IPowerLimitsCorrectionCoeff,
                                          IPowerLimits,
                                          ISetPointRampingMultiLevelPulsing,
                                          IRampingMemoryConfigurationMode,
                                          IRampingMemoryMode,
                                          IRealTimeClock,
                                          IRecipe,
                                          IEditRecipeDualPulsing,
                                          IEditRecipe,
                                          IPINReadOnly,
                                          IExtendedPINReadOnly,
                                          IArcConfiguration,
                                          IArcConfigurationCustomExtended,
                                          IArcConfigurationCustom,
                                          IArcStatus,
                                          IArcStatusCumulativeOnly,
                                          ICexControl,
                                          IPulsingMode,
                                          IPulsingParametersTenthsSimultaneousSend,
                                          ISyncDelayDualPulsing,
                                          ISlaveDualPulsing,
                                          IPulsingOutput,
                                          IPulsingRamp,
                                          IPulseSyncOutputDelay3,
                                          IPulseSyncOutputDelay1,
                                          IPulseMeasurementDelaysFreqMode,
                                          IPulsingCapabilities,
                                          IMeasuredPulsingParametersPsyncBurstOutputDelays,
                                          IMeasuredPulsingParameters,
                                          IPulseWarningErrorThreshold,
                                          IPulseWarningFaultStatus,
                                          IPowerEdgeRampingDualPulsingOffState,
                                          IFrequencyEdgeRampingDualPulsing,
                                          IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
                                          IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
                                          IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                                          IFastIgnitionTuningStepBounds,
                                          IFastIgnitionTuning,
                                          IFastIgnition,
                                          IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                          IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                          IFrequencyBasicMultiLevelPulsing,
                                          IFrequencyBasic,
                                          ITuningParametersDualLevelPulsing,
                                          IGammaThresholdMultiLevelPulsing,
                                          IIgnitionMode,
                                          IFrequencyStepMultiLevelPulsing,
                                          IFrequencyStep,
                                          IFrequencyStepGain,
                                          IFrequencyTuningModeVarToFixedSolo,
                                          IFrequencyTuningMode,
                                          IFrequencyTuningMaskTimeMultiLevelPulsing,
                                          ISweepParametersGammaAvgMask,
                                          IConfigurableIgnitionMultiLevelPulsing,
                                          IContinuousSweep,
                                          IModelBasedMultiLevelPulsingSteadyStateThreshold,
                                          IModelBasedMultiLevelPulsing,
                                          IModelBasedMultiLevelPulsingAE,
                                          IUserReadbackFilterConfig,
                                          IUserCardLowScale,
                                          IPSyncInMultiplier,
                                          IDualPulsingParamConsolidated,
                                          ISetpointChangeMaskTime,
                                          IUnlockedFaultLatchState,
                                          IIMDControl,
                                          IDeviceConfig,
                                          ISyncTech,
                                          ISmithChart,
                                          ILogging,
                                          IMonitor,
                                          IStatisticsDisplay,
                                          IStatisticsParametersDualPulsingAcquisitionTimeWindow,
                                          IStatisticsParametersDualPulsingTimeWindow,
                                          IFastDAQThresholdTriggersDebug,
                                          IFastDAQThresholdTriggers,
                                          IFastDAQ,
                                          IPINEdit,
                                          IExtendedPINEdit,
                                          ILoopOperation,
                                          IDACSlider,
                                          IMotherboardOnboardADC,
                                          IMainBoostADC,
                                          IBuckADC,
                                          IRFControlADC,
                                          IMeasurementData,
                                          IMeasurementCorrectionFactors,
                                          IUserCardBase,
                                          IInputLatchData,
                                          IOutputLatchData,
                                          IUserCardSetpointInput,
                                          IUserCardDCBiasInput,
                                          IForwardPowerDAC,
                                          IReflectedPowerDAC,
                                          IDeliveredPowerDAC,
                                          IColdplateWaterThermistor,
                                          IBoostThermistor,
                                          IBuckThermistor,
                                          IRFControlThermistor,
                                          IRegisterEditorDualPulsing,
                                          IDCSectionFPGA,
                                          IMaskedFaultsNVSetState,
                                          IMaskedFaultsNV,
                                          IPerformanceMonitorStatistics,
                                          IFanOperation4,
                                          IFanSpeed4SingleCommand,
                                          IFanAirFlow,
                                          ILEDPanel,
                                          IACLine3Phase,
                                          IDCVoltageCurrent,
                                          IBuckLEM,
                                          IPhaseOffsetCalibration,
                                          IOutputAmplitudeScaleFactor,
                                          IOutputPhaseCalibrationValue,
                                          IDCFaultLog,
                                          IMeasurementDelayTimeDualPulsing,
                                          IEEPROMDigitalSignature,
                                          IEEPROM,
                                          ITuningLogDualPulsing,
                                          ITuningLog,
                                          ISweepLog,
                                          IResetStatistics,
                                          IDataLogging,
                                          IInternalLogging,
                                          ILoggingEvent,
                                          ICommunicationLogging,
                                          IConfigFile,
                                          IEasyButtonConfigFile,
                                          IEasyButton,
                                          IAutoRunDualPulsing,
                                          IAutoRun
    {
        /// <summary>
        /// Get the Ramping Parameters.
        /// </summary>
        /// <param name="state">State.</param>
        /// <param name="mode">(Out) Mode.</param>
        /// <param name="up">(Out) Up.</param>
        /// <param name="down">(Out) Down.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            // The outs are zeroed first so a failed Execute returns early with all three set to 0.
            mode = 0;
            up = 0;
            down = 0;

            // All ramping reads share command 0x97; the first ushort written selects the
            // sub-query, so changing it changes which setting is returned.
            AEBusCmdData aeBus = new AEBusCmdData(0x97);

            // State 0 asks with selector 0x04 and any other state with 0x01; there is no range
            // check, so an unknown state reads the same data as a nonzero state.
            if (state == 0)
            {
                aeBus.WriteUShort(0x04);
            }
            else
            {
                aeBus.WriteUShort(0x01);
            }

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            // The reply is read from offset 2, so the first two bytes are skipped and mode, up and
            // down occupy bytes 2-3, 4-5 and 6-7, read in host byte order; a reply shorter than 8
            // bytes throws here.
            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 2);
            up = BitConverter.ToUInt16(aeBus.ReceivedData, 4);
            down = BitConverter.ToUInt16(aeBus.ReceivedData, 6);

            return res;
        }

        /// <summary>
        /// Get the Ramping Memory Mode.
        /// </summary>
        /// <param name="mode">(Out) Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0x97);

            aeBus.WriteUShort(0x02);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;
            
            // As in GetRampParameters the value sits at offset 2, not 0; reading offset 0 would
            // return the leading two bytes instead.
            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 2);
    
            return res;
        }

        /// <summary>
        /// Get the Ramping Configuration Mode.
        /// </summary>
        /// <param name="mode">(Out) Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0x97);
            
            aeBus.WriteUShort(0x05);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            // Same layout as the other 0x97 replies: the mode is at bytes 2-3.
            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 2);

            return res;
        }

        /// <summary>
        /// Get the Retune Threshold.
        /// </summary>
        /// <param name="threshold">(Out) Threshold.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // No selector byte is written, so this sends command 0x9e bare and leaves the unit to
            // choose which threshold to answer with.
            AEBusCmdData aeBus = new AEBusCmdData(0x9e);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            // On failure the ref argument is left as the caller passed it, because it is only
            // assigned after a successful Execute.
            threshold = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Retune Threshold for the specified state.
        /// </summary>
        /// <param name="state">State of the unit to request the threshold.</param>
        /// <param name="threshold">(Out) Threshold.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0x9e);

            // STARTUP maps to selector 0x02, ACTIVE to 0x01 and every other state to 0x03; the
            // enum values are not sent directly, so keep this mapping in step with the unit's
            // selectors.
            if (state == (int)SystemOperationState.STARTUP)
            {
                aeBus.WriteByte(0x02);
            }
            else if (state == (int)SystemOperationState.ACTIVE)
            {
                aeBus.WriteByte(0x01);
            }
            else
            {
                aeBus.WriteByte(0x03);
            }

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            threshold = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Tune Time.
        /// </summary>
        /// <param name="time">(Out) Tune Time.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0x9f);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            time = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Tune time for the specified state.
        /// </summary>
        /// <param name="state">State of the unit to request the tune time.</param>
        /// <param name="time">(Out) Tune Time.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0x9f);

            // Unlike the threshold and delay reads, the state is cast straight to a byte; values
            // above 255 are truncated, so 256 is sent as 0.
            aeBus.WriteByte((byte)state);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            time = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Tune Delay for the specified state.
        /// This is the delay after the following events:
        /// 1. Leaving Fixed Frequency.
        /// 2. Entering an off state.
        /// </summary>
        /// <param name="state">State of the unit to request the Tune Delay.</param>
        /// <param name="delay">(Out) Tune Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa0);

            // Only STARTUP and ACTIVE add a selector; any other state sends 0xa0 with no data
            // byte, which is a different request from either selector.
            if (state == (int)SystemOperationState.STARTUP)
            {
                aeBus.WriteByte(0x02);
            }
            else if (state == (int)SystemOperationState.ACTIVE)
            {
                aeBus.WriteByte(0x01);
            }

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Fixed Frequency.
        /// </summary>
        /// <param name="frequency">(Out) Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa1);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Fixed Frequency for the specified state.
        /// </summary>
        /// <param name="state">State of the unit to request the frequency.</param>
        /// <param name="frequency">(Out) Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa1);

            // This overload maps FrequencyState, not SystemOperationState: STARTUP to 0x06, ACTIVE
            // to 0x04 and all else to 0x00.
            if (state == (int)FrequencyState.STARTUP)
            {
                aeBus.WriteByte(0x06);
            }
            else if (state == (int)FrequencyState.ACTIVE)
            {
                aeBus.WriteByte(0x04);
            }
            else
            {
                aeBus.WriteByte(0x00);
            }

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Maximum Frequency.
        /// </summary>
        /// <param name="frequency">(Out) Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            // Command 0xa1 also carries the frequency limits: selector 0x02 gives the maximum and
            // 0x03 the minimum, alongside the 0x00, 0x04 and 0x06 selectors used for fixed
            // frequency.
            AEBusCmdData aeBus = new AEBusCmdData(0xa1);

            aeBus.WriteByte(0x02);

            int res = Comm.Execute(aeBus, true);
            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Minimum Frequency.
        /// </summary>
        /// <param name="frequency">(Out) Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa1);

            aeBus.WriteByte(0x03);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Process Status.
        /// </summary>
        /// <param name="processStatus">(Out) Process Status.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before Execute so the caller gets four zero bytes rather than
            // null when the command fails.
            processStatus = new byte[4];

            AEBusCmdData aeBus = new AEBusCmdData(0xa2);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            // Exactly the first four reply bytes are copied; a shorter reply makes Array.Copy
            // throw and a longer one is cut to four bytes.
            Array.Copy(aeBus.ReceivedData, processStatus, 4);

            return res;
        }

        /// <summary>
        /// Request the Fan Speeds in Tach Counts.
        /// </summary>
        /// <param name="fan1">(Out) Fan 1 Speed (in Tach Counts).</param>
        /// <param name="fan2">(Out) Fan 2 Speed (in Tach Counts).</param>
        /// <param name="fan3">(Out) Fan 3 Speed (in Tach Counts).</param>
        /// <param name="fan4">(Out) Fan 4 Speed (in Tach Counts).</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa3);

            // Selector 0x00 returns tach counts and 0x02 returns RPM on the same 0xa3 command;
            // both replies hold four ushorts at offsets 0, 2, 4 and 6, so 8 bytes are needed.
            aeBus.WriteByte(0x00);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            fan1 = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(aeBus.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(aeBus.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(aeBus.ReceivedData, 6);

            return res;
        }

        /// <summary>
        /// Request the Fan Speeds in RPM.
        /// </summary>
        /// <param name="fan1">(Out) Fan 1 Speed (in RPM).</param>
        /// <param name="fan2">(Out) Fan 2 Speed (in RPM).</param>
        /// <param name="fan3">(Out) Fan 3 Speed (in RPM).</param>
        /// <param name="fan4">(Out) Fan 4 Speed (in RPM).</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Same command as the tach-count read, written as 0xA3; only the selector differs.
            AEBusCmdData aeBus = new AEBusCmdData(0xA3);

            aeBus.WriteByte(0x02);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            fan1 = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(aeBus.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(aeBus.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(aeBus.ReceivedData, 6);

            return res;
        }

        /// <summary>
        /// Get the Internal Setpoint for the specified state.
        /// </summary>
        /// <param name="state">State</param>
        /// <param name="setpoint">(Out) Setpoint.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetInternalSetpoint(int state, ref uint setpoint)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa4);

            // STARTUP uses selector 0x05 and ACTIVE 0x04.
            if (state == (int)SystemOperationState.STARTUP)
            {
                aeBus.WriteByte(0x05);
            }
            else if (state == (int)SystemOperationState.ACTIVE)
            {
                aeBus.WriteByte(0x04);
            }
            else
            {
                // Any other state returns -1 without touching the bus, so callers see a nonzero
                // code that did not come from Execute.
                return -1;
            }

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            setpoint = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the External Feedback reading.
        /// </summary>
        /// <param name="value">(Out) External Feedback value.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa8);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            value = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the User Power Limit setting (IMD Forward).
        /// </summary>
        /// <param name="limit">(Out) User Power Limit.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xa9);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            limit = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            // A successful read also updates MaxPower, so this call has a side effect on cached
            // device state beyond the ref argument.
            this.MaxPower = limit;
            return res;
        }

        /// <summary>
        /// Get the User Reflected Limit setting (IMD Reverse).
        /// </summary>
        /// <param name="limit">(Out) User Reflected Limit.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xaa);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            limit = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            // A successful read also refreshes ReflectedPowerLimit.
            this.ReflectedPowerLimit = limit;
            return res;
        }

        /// <summary>
        /// Get the User External Feedback Limit setting.
        /// </summary>
        /// <param name="limit">(Out) User External Feedback Limit.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xab);
            
            // Command 0xab selector 0x00 gives the user external feedback limit and 0x01 the
            // maximum reading; only the 0x01 read updates a cached property.
            aeBus.WriteByte(0x00);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            limit = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Max External Feedback Reading.
        /// </summary>
        /// <param name="value">(Out) Max External Feedback Reading.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xab);

            aeBus.WriteByte(0x01);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            value = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            // Caches the maximum for MaxExternalLimit.
            this.MaxExternalLimit = value;
            return res;
        }

        /// <summary>
        /// Get the Pulse Master Slave Mode.
        /// </summary>
        /// <param name="mode">(Out) Pulse Master Slave Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            // All pulsing settings share command 0xac, with a ushort-sized selector from 0x01 to
            // 0x1A choosing the field; the reply value starts at offset 0.
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x01);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            // A successful read also caches the mode in PulseMasterSlaveMode.
            this.PulseMasterSlaveMode = mode;

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Output.
        /// </summary>
        /// <param name="onOff">(Out) On/Off</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x02);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            onOff = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Input Delay.
        /// </summary>
        /// <param name="delay">(Out) Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x04);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Memory Mode.
        /// </summary>
        /// <param name="mode">(Out) Pulse Memory Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x05);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
      
            return res;
        }

        /// <summary>
        /// Get the Pulse Explicit Enable Mode.
        /// </summary>
        /// <param name="mode">(Out) Pulse Explicit Enable Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x06);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Enabled state.
        /// </summary>
        /// <param name="enabled">(Out) Pulse Enabled.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x07);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            // ToBoolean reads only byte 0, so any nonzero first byte means enabled.
            enabled = BitConverter.ToBoolean(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Arc Mode.
        /// </summary>
        /// <param name="mode">(Out) Pulse Arc Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x08);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            // A successful read also caches the value in PulseArcMode.
            this.PulseArcMode = mode;
            
            return res;
        }

        /// <summary>
        /// Get the Slave Max On Time (for master).
        /// </summary>
        /// <param name="time">(Out) Slave Max on Time.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x09);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            time = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Slave Max On Time (for master).
        /// </summary>
        /// <param name="state">State.</param>
        /// <param name="time">(Out) Slave Max on Time.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            // PulseState.OFF reads selector 0x13 and every other state 0x09, the same selector the
            // no-state overload uses.
            if (state == (int)PulseState.OFF)
            {
                aeBus.WriteShort(0x13);
            }
            else
            {
                aeBus.WriteShort(0x09);
            }

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            time = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Output Mode.
        /// </summary>
        /// <param name="mode">(Out) Pulse Sync Output Mode.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x0A);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            mode = BitConverter.ToUInt16(aeBus.ReceivedData, 0);
            
            return res;
        }

        /// <summary>
        /// Get the Slave Duty Cycle.
        /// </summary>
        /// <param name="cycle">(Out) Slave Duty Cycle.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x0B);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            cycle = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Delay.
        /// </summary>
        /// <param name="state">State of the unit (ON/OFF)</param>
        /// <param name="delay">(Out) Pulse Sync Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            // OFF uses selector 0x0D and other states 0x0C. WriteShort and WriteUShort both emit a
            // two-byte selector here.
            if (state == (int)PulseState.OFF)
            {
                aeBus.WriteShort(0x0D);
            }
            else
            {
                aeBus.WriteUShort(0x0C);
            }

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Minimum Pulsing Frequency.
        /// </summary>
        /// <param name="frequency">(Out) Minimum Pulsing Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x0E);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Maximum Pulsing Frequency.
        /// </summary>
        /// <param name="frequency">(Out) Maximum Pulsing Frequency.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x0F);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            frequency = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Minimum Duty Cycle.
        /// </summary>
        /// <param name="dutyCycle">(Out) Minimum Duty Cycle.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x10);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            dutyCycle = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Maximum Duty Cycle.
        /// </summary>
        /// <param name="dutyCycle">(Out) Maximum Duty Cycle.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x11);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            dutyCycle = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Input Fault Timeout.
        /// </summary>
        /// <param name="timeout">(Out) Pulse Sync Input Fault Timeout.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x12);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            timeout = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Output 0 delay.
        /// </summary>
        /// <param name="delay">(Out) Pulse Sync Output 0 Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncOutput0Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x14);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Output 1 delay.
        /// </summary>
        /// <param name="delay">(Out) Pulse Sync Output 1 Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncOutput1Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x15);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the Pulse Sync Output 2 delay.
        /// </summary>
        /// <param name="delay">(Out) Pulse Sync Output 2 Delay.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPulseSyncOutput2Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteShort(0x16);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            delay = BitConverter.ToUInt32(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the PSync In Frequency Multiplier.
        /// </summary>
        /// <param name="multiplier">(Out) PSync In Frequency Multiplier.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPSyncInFrequencyMultiplier(out ushort multiplier)
        {
            multiplier = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            // From 0x17 upward the selector is written with WriteUShort; the earlier 0xac reads
            // use WriteShort, and for these small values the two-byte payload is the same.
            aeBus.WriteUShort(0x17);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            multiplier = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the PSync In Global On-time.
        /// </summary>
        /// <param name="onTime">(Out) PSync In Global On-time.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPSyncInGlobalOnTime(out ushort onTime)
        {
            onTime = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteUShort(0x18);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            onTime = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the PSync In Global On-time multiplier.
        /// </summary>
        /// <param name="multiplier">(Out) PSync In Global On-time multiplier.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier)
        {
            multiplier = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteUShort(0x19);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            multiplier = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get the PSync In Off-State Duty Cycle.
        /// </summary>
        /// <param name="dutyCycle">(Out) PSync In Off-State Duty Cycle.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPSyncInOffStateDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData aeBus = new AEBusCmdData(0xac);

            aeBus.WriteUShort(0x1A);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            dutyCycle = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Request the Estimated Power Dissipation within the Generator.
        /// </summary>
	    /// <param name="dissipation">(Out) Estimated Power Dissipation.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xad);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            dissipation = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }

        /// <summary>
        /// Get DAC States (buck or boost)
        /// </summary>
        /// <param name="device">Device (Buck=0, Boost=1).</param>
        /// <param name="channel">Channel.</param>
        /// <param name="value">(Out) State.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xae);

            // The request carries two bytes in order, device then channel; the summary gives
            // Buck=0 and Boost=1, but there is no range check, so other values go to the unit as
            // sent.
            aeBus.WriteByte(device);
            aeBus.WriteByte(channel);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            value = BitConverter.ToUInt16(aeBus.ReceivedData, 0);

            return res;
        }
        /// <summary>
        /// Request User Card Input Latch Data
        /// </summary>
        /// <param name="data">(Out) Input Latch Data.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xb4);

            aeBus.WriteByte(0x00);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            // Only the first reply byte is taken as the latch data.
            data = aeBus.ReceivedData[0];

            return res;
        }

        /// <summary>
        /// Request SPI Motherboard ADC data
        /// </summary>
        /// <param name="data">(Out) ADC data.</param>
        /// <returns>Returned by Execute.  0 if success.</returns>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData aeBus = new AEBusCmdData(0xb5);

            aeBus.WriteByte(0x00);

            int res = Comm.Execute(aeBus, true);

            if (res != 0)
                return res;

            // The buffer is sized from ReceivedDataLength rather than a fixed count, so its length
            // follows whatever the unit returns, including zero.
            data = new byte[aeBus.ReceivedDataLength];
            Array.Copy(aeBus.ReceivedData, data, data.Length);

            return res;
        }
    }
}
