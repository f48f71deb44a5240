namespace VFP.Devices
{
    using System;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Logging;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Monitor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.Statistics;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.EEPROM;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.TuningLog;
    using VFP.Forms.SweepLog;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.AutoRun;
    using VFP.Forms.EasyButton;
    using AECommLibrary;

    internal partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Method
        /// <summary>
        /// Gets the reflected fault count from the generator.
        /// </summary>
        /// <param name="FaultCount">fault count.</param>
        /// <returns>Status code.</returns>
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            // Zeroing every out parameter first is required by C# before the early return, and it
            // means a failed call hands the caller 0 rather than a stale value.
            FaultCount = 0;
            // Every request in this file uses bus command 248. The subcommand and the optional
            // selector written after it choose which value comes back.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 66;
            // Selector 7 picks the reflected fault count among the values behind subcommand 66.
            // The reply is read as a four-byte unsigned count at offset 0.
            Data.WriteUShort(7);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // first extract the results that we want
            FaultCount = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the sweep auto frequency mode from the generator.
        /// </summary>
        /// <param name="mode">sweep auto frequency mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            // No selector is written, so the request carries only the subcommand. As a ref
            // parameter, mode keeps the caller's value if the call fails.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 67;
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // first extract the results that we want
            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse frequency warning threshold from the generator.
        /// </summary>
        /// <param name="threshold">warning threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            // Subcommand 69 carries four thresholds chosen by the selector. 1 is frequency, 2 is
            // duty cycle, 3 is frequency burst and 4 is duty cycle burst. The next three methods
            // differ only in this value.
            Data.SubCommand = 69;
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // threshold is assigned only after a zero status. Otherwise it keeps the 0 set above.
            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse duty cycle warning threshold from the generator.
        /// </summary>
        /// <param name="threshold">warning threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 69;
            Data.WriteUShort(2);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse frequency burst warning threshold from the generator.
        /// </summary>
        /// <param name="threshold">warning threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseFrequencyBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 69;
            Data.WriteUShort(3);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse duty cycle burst warning threshold from the generator.
        /// </summary>
        /// <param name="threshold">warning threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseDutyCycleBurstWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 69;
            Data.WriteUShort(4);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulsing measurement errors and warnings from the generator.
        /// </summary>
        /// <param name="freqError">frequency error.</param>
        /// <param name="dutyError">duty cycle error.</param>
        /// <param name="freqWarning">frequency warning.</param>
        /// <param name="dutyWarning">duty cycle warning.</param>
        /// <param name="freqFault">frequency fault.</param>
        /// <param name="dutyFault">duty cycle fault.</param>
        /// <param name="hiPowerFault">high power fault.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 70;
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // The reply is packed as two ushorts at offsets 0 and 2, followed by single status
            // bytes at offsets 4 to 8. That makes nine bytes in all, and a shorter reply throws
            // when indexed.
            freqError = BitConverter.ToUInt16(Data.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(Data.ReceivedData, 2);
            freqWarning = Data.ReceivedData[4];
            dutyWarning = Data.ReceivedData[5];
            freqFault = Data.ReceivedData[6];
            dutyFault = Data.ReceivedData[7];
            hiPowerFault = Data.ReceivedData[8];
            return error;
        }

        /// <summary>
        /// Gets the pulsing measurement burst errors and warnings from the generator.
        /// </summary>
        /// <param name="freqError">frequency error.</param>
        /// <param name="dutyError">duty cycle error.</param>
        /// <param name="freqWarning">frequency warning.</param>
        /// <param name="dutyWarning">duty cycle warning.</param>
        /// <param name="freqFault">frequency fault.</param>
        /// <param name="dutyFault">duty cycle fault.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulsingMeasurementBurstErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            // Selector 2 selects the burst set. Selector 1 in
            // GetPulsingMeasurementErrorsAndWarnings selects the normal set.
            Data.SubCommand = 70;
            Data.WriteUShort(2);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // This uses the same layout as the non-burst reply but stops at byte 7. The burst
            // reply has no high power fault byte, so offset 8 is never read.
            freqError = BitConverter.ToUInt16(Data.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(Data.ReceivedData, 2);
            freqWarning = Data.ReceivedData[4];
            dutyWarning = Data.ReceivedData[5];
            freqFault = Data.ReceivedData[6];
            dutyFault = Data.ReceivedData[7];
            return error;
        }

        /// <summary>
        /// Gets the pulse frequency duty cycle sample count from the statistics from the generator.
        /// </summary>
        /// <param name="count">sample count.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            // Nothing is written before Execute, and count is left unchanged on error because it
            // is passed by ref.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 71;
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            count = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the user card low scale value from the generator.
        /// </summary>
        /// <param name="lowScale">user card low scale value.</param>
        /// <returns>Status code.</returns>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            // lowScale is an out parameter, so it is 0 whenever the call returns a non-zero
            // status.
            lowScale = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 72;
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            lowScale = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse mask mode for statistics from the generator.
        /// </summary>
        /// <param name="mode">pulse mask mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            // Selector 0 on subcommand 73 reads the mode. Selectors 1 to 8 on the same subcommand
            // return mask times, so changing this value makes the method read a time instead.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 73;
            Data.WriteUShort(0);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the statistics pulse mask time from the generator.
        /// </summary>
        /// <param name="time">statistics pulse mask time.</param>
        /// <param name="state">initial/steady state.</param>
        /// <param name="mode">pulse mask mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            // The selector picks one of four requested-time slots. Any state other than 1 is
            // treated as the second state, and any mode other than 0 as the second mode. So state
            // 1 and mode 0 send 1, state 1 and mode 1 send 5, state 0 and mode 0 send 3, and state
            // 0 and mode 1 send 7.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 73;

            if (state == 1)
            {
                if (mode == 0)
                {
                    Data.WriteUShort(1);
                }
                else
                {
                    Data.WriteUShort(5);
                }
            }
            else
            {
                if (mode == 0)
                {
                    Data.WriteUShort(3);
                }
                else
                {
                    Data.WriteUShort(7);
                }
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // Only the first two bytes of the reply are used, read as an unsigned 16-bit time.
            time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the actual statistics pulse mask time from the generator.
        /// </summary>
        /// <param name="time">actual statistics pulse mask time.</param>
        /// <param name="state">initial/steady state.</param>
        /// <param name="mode">pulse mask mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            // The selectors here are always one above those used by
            // GetRequestedStatisticsPulseMaskTime for the same state and mode: 2, 6, 4 and 8
            // instead of 1, 5, 3 and 7. Each requested slot is paired with its actual slot. Keep
            // both methods in step if either mapping changes.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 73;

            if (state == 1)
            {
                if (mode == 0)
                {
                    Data.WriteUShort(2);
                }
                else
                {
                    Data.WriteUShort(6);
                }
            }
            else
            {
                if (mode == 0)
                {
                    Data.WriteUShort(4);
                }
                else
                {
                    Data.WriteUShort(8);
                }
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // time is passed by ref, so on error it keeps whatever the caller passed in.
            time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the statistics sample rate from the generator.
        /// </summary>
        /// <param name="rate">statistics sample rate.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 74;
            // Selector 1 on subcommand 74 reads the sample rate.
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            rate = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the statistics sample count from the generator.
        /// </summary>
        /// <param name="count">sample count.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            // Subcommand 75 holds two counts. Selector 1 is the general statistics count and
            // selector 2 is the pulsing count.
            Data.SubCommand = 75;
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            count = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the statistics pulsing sample count from the generator.
        /// </summary>
        /// <param name="count">sample count.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 75;
            Data.WriteUShort(2);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            count = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition start delay from the generator.
        /// </summary>
        /// <param name="delay">fast ignition start delay.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            // Subcommand 76 groups the fast ignition values by selector. 1 is the start delay, 2
            // the max tuning count, 3 the step time, 4 the step minimum and 5 the step maximum. 6
            // and 7 are the state 0 start delay and step time. All are read as UInt32.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            delay = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition start delay from the generator.
        /// </summary>
        /// <param name="state">initial/steady state.</param>
        /// <param name="delay">fast ignition start delay</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
        {
            // State 0 selects slot 6, and every other state falls back to slot 1. Slot 1 is the
            // same one the parameterless overload reads, so only state 0 reaches a separate value.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            if (state == 0)
            {
                Data.WriteUShort(6);
            }
            else
            {
                Data.WriteUShort(1);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // The delay is a four-byte unsigned value, wider than the ushort readings elsewhere in
            // this file.
            delay = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition max tuning count from the generator.
        /// </summary>
        /// <param name="count">fast ignition max tuning count.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            // Selector 2 has no per-state variant in this file.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            Data.WriteUShort(2);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            count = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition tuning step time from the generator.
        /// </summary>
        /// <param name="time">fast ignition tuning step time.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            Data.WriteUShort(3);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition tuning step time from the generator.
        /// </summary>
        /// <param name="state">initial/steady state.</param>
        /// <param name="time">fast ignition tuning step time.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
        {
            // This mirrors the start-delay overload. State 0 selects slot 7, and any other state
            // reads slot 3, the same as the parameterless GetFastIgnitionTuningStepTime.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            if (state == 0)
            {
                Data.WriteUShort(7);
            }
            else
            {
                Data.WriteUShort(3);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition step minimum from the generator.
        /// </summary>
        /// <param name="minimum">fast ignition step minimum.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            // Selectors 4 and 5 give the lower and upper step bounds. They are read separately, so
            // nothing here checks that the minimum does not exceed the maximum.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            Data.WriteUShort(4);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            minimum = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the fast ignition step maximum from the generator.
        /// </summary>
        /// <param name="maximum">fast ignition step maximum.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 76;
            Data.WriteUShort(5);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            maximum = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulsing measurement delays from the generator.
        /// </summary>
        /// <param name="mode">pulsing measurement delay mode.</param>
        /// <param name="minimum">pulsing measurement delay minimum.</param>
        /// <param name="maximum">pulsing measurement delay maximum.</param>
        /// <param name="inflection">pulsing measurement delay inflection.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // All three outputs stay 0 if the call fails.
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 77;
            // The caller's mode goes out unchecked as the selector. The reply holds three ushorts
            // at offsets 0, 2 and 4, so it must be at least six bytes.
            Data.WriteUShort(mode);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            minimum = BitConverter.ToUInt16(Data.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(Data.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(Data.ReceivedData, 4);
            return error;
        }

        /// <summary>
        /// Gets the frequency step direction from the generator.
        /// </summary>
        /// <param name="state">initial/steady state.</param>
        /// <param name="dir">frequency step direction.</param>
        /// <returns>Status code.</returns>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            // Three-way mapping: state 1 sends 1, state 0 sends 2, and any other value, including
            // negatives, sends 0.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 78;
            if (state == 1)
            {
                Data.WriteUShort(1);
            }
            else if (state == 0)
            {
                Data.WriteUShort(2);
            }
            else
            {
                Data.WriteUShort(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // first extract the results that we want
            dir = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the gamma average mask mode from the generator.
        /// </summary>
        /// <param name="mode">gamma average mask mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            // No selector is written. The mode is a two-byte value at offset 0.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 81;
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the sweep skip frequency range from the generator.
        /// </summary>
        /// <param name="minimum">sweep skip minimum frequency.</param>
        /// <param name="maximum">sweep skip maximum frequency.</param>
        /// <returns>Status code.</returns>
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 83;
            // Selector 1 reads the skip range. The reply holds two UInt32 values: the minimum at
            // offset 0 and the maximum at offset 4.
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // first extract the results that we want
            minimum = BitConverter.ToUInt32(Data.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(Data.ReceivedData, 4);
            return error;
        }

        /// <summary>
        /// Gets the statistics acquisition mode from the generator.
        /// </summary>
        /// <param name="mode">statistics acquisition mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            // No selector is written. mode is left untouched on error.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 86;
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse boost time from the generator.
        /// </summary>
        /// <param name="time">pulse boost time.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseBoostTime(out ushort time)
        {
            time = 0;
            AEBusCmdData Data = new AEBusCmdData(248);
            // Subcommand 87 holds the pulse boost values. Selector 0 is the time and selector 1 is
            // the voltage, each a ushort at offset 0.
            Data.SubCommand = 87;
            Data.WriteUShort(0);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the pulse boost voltage from the generator.
        /// </summary>
        /// <param name="voltage">pulse boost voltage.</param>
        /// <returns>Status code.</returns>
        public virtual int GetPulseBoostVoltage(out ushort voltage)
        {
            voltage = 0;
            // voltage stays 0 on any non-zero status.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 87;
            Data.WriteUShort(1);
            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            voltage = BitConverter.ToUInt16(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based tuning mode from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="mode">tuning mode.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            // Subcommand 89 takes two single bytes rather than a ushort. The first byte is the
            // parameter index and the second is the state slot. State 0 sends 2, and any other
            // state sends 0. The byte order matters, because swapping them selects a different
            // parameter.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(0);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // The mode is read as a four-byte UInt32 even though it is a mode value, so the reply
            // must be at least four bytes.
            mode = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based reference angle from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="angle">model based reference angle.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            // Parameter index 1 with the same state byte rule: 2 for state 0, otherwise 0.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(1);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            angle = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based loop coefficient from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="coefficient">model based loop coefficient.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            // Parameter index 2 with the same state byte rule.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(2);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            coefficient = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based detune angle from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="angle">model based detune angle.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            // Parameter index 3. This is the only angle read as a signed Int32, so negative detune
            // angles come back negative rather than as large unsigned values.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(3);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            angle = BitConverter.ToInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based initial gamma threshold from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="threshold">model based initial gamma threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            // Parameter index 4 with the same state byte rule.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(4);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based steady state gamma threshold from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="threshold">model based steady state gamma threshold.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            // Parameter index 5 with the same state byte rule.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(5);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based steady state gamma threshold timeout from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="timeout">model based steady state gamma threshold timeout.</param>
        /// <returns>Status code.</returns>
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            // Parameter index 6 with the same state byte rule.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(6);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            timeout = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the gamma reference point from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="point">model based gamma reference point.</param>
        /// <returns>Status code.</returns>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            // Parameter index 10. Indices 7 to 9 are not used by any method here.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(10);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // point is left unchanged if Execute reports an error.
            point = BitConverter.ToUInt32(Data.ReceivedData, 0);
            return error;
        }

        /// <summary>
        /// Gets the model based gamma reference from the generator.
        /// </summary>
        /// <param name="state">state.</param>
        /// <param name="reference">model based gamma reference.</param>
        /// <returns>Status code.</returns>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            // Parameter index 11, read as a signed Int32 like the detune angle.
            AEBusCmdData Data = new AEBusCmdData(248);
            Data.SubCommand = 89;
            Data.WriteByte(11);
            if (state == 0)
            {
                Data.WriteByte(2);
            }
            else
            {
                Data.WriteByte(0);
            }

            int error = this.Comm.Execute(Data, true);
            if (error != 0)
            {
                return error;
            }

            // The signed read preserves negative references, for example a reply of FF FF FF FF
            // gives -1.
            reference = BitConverter.ToInt32(Data.ReceivedData, 0);
            return error;
        }
        #endregion
    }
}
