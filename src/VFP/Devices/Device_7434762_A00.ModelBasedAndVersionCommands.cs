using System;
using AECommLibrary;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace VFP.Devices
{
    /////////////////////////////////////////////////////////////////////////////
    // Device class
    internal partial class Device_7434762_A00 : AEDevice
       ,Forms.Main.Input.IPowerOnOff
       , Forms.Main.Input.IControlMode
       , Forms.Main.Input.ISetpointDualLevelPulsing
       , Forms.Main.Input.ISetpoint
       , Forms.Main.Input.IRegulationModeMultiLevelPulsing
       , Forms.Main.Input.IRegulationMode
       , Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
       , Forms.Main.Readout.IPowerReadoutSingleDualPulsing
       , Forms.Main.Readout.IExternalReadbackBias
       , Forms.Main.Info.IUnitInfo
       , Forms.Main.Info.IGeneratorReadings
       , Forms.Main.Info.IFenneRo
       , Forms.Main.Info.IProcessStatus
       , Forms.Main.Info.IFaultsWarnings
       , Forms.Main.IBasicViewDualPulsing
       , Forms.Main.IBasicViewStandard
       , Forms.Configuration.Watchdog.IWatchdog
       , Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
       , Forms.Configuration.Limits.IPowerLimits
       , Forms.Configuration.Network.INetwork
       , Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
       , Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
       , Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing
       , Forms.Configuration.Frequency.IFrequencyBasic
       , Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime
       , Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode
       , Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
       , Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
       , Forms.Configuration.Frequency.IIgnitionMode
       , Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing
       , Forms.Configuration.Frequency.IFrequencyStep
       , Forms.Configuration.Frequency.IFrequencyStepGain
       , Forms.Configuration.Frequency.IFrequencyTuningMode
       , Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
       , Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing
       , Forms.Configuration.Frequency.IFrequencySkip
       , Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
       , Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
       , Forms.Configuration.Frequency.IContinuousSweep
       , Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime
       , Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing
       , Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing
       , Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds
       , Forms.Configuration.Frequency.IFastIgnitionTuning
       , Forms.Configuration.Frequency.IFastIgnition
       , Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast
       , Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold
       , Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing
       , Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE
       , Forms.Configuration.Pulsing.IPulsingMode
       , Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend
       , Forms.Configuration.Pulsing.ISyncDelayDualPulsing
       , Forms.Configuration.Pulsing.ISlaveDualPulsing
       , Forms.Configuration.Pulsing.IPulsingOutput
       , Forms.Configuration.Pulsing.IPulseSyncOutputDelay3
       , Forms.Configuration.Pulsing.IPulseSyncOutputDelay1
       , Forms.Configuration.Pulsing.IPulsingRamp
       , Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst
       , Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
       , Forms.Configuration.Pulsing.IPulseWarningFaultStatus
       , Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2
       , Forms.Configuration.Pulsing.IMeasuredPulsingParameters
       , Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst
       , Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode
       , Forms.Configuration.Pulsing.IPulsingCapabilities
       , Forms.Configuration.Pulsing.IPSyncExpectedParameters
       , Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState
       , Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
       , Forms.Configuration.Pulsing.IPulseModulation
       , Forms.Configuration.Pulsing.IPulseBoost
       , Forms.Configuration.Pulsing.IDriveStateDetermination
       , Forms.Configuration.Pulsing.ISplitCW
       , Forms.Configuration.Pulsing.ISetpointStateSyncing
       , Forms.Configuration.Pulsing.IAdjustedDriveStart
       , Forms.Configuration.Pulsing.IHoldFrequencyState1
       , Forms.Configuration.PIN.IPINReadOnly
       , Forms.Configuration.PIN.IExtendedPINReadOnly
       , Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing
       , Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode
       , Forms.Configuration.SetpointRamping.IRampingMemoryMode
       , Forms.Configuration.SerialPort.ISerialPort
       , Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC
       , Forms.Configuration.AutoStability.IAutoStability
       , Forms.Configuration.Recipe.IRecipe
       , Forms.Configuration.IEditRecipeDualPulsingFinalOutput
       , Forms.Configuration.IEditRecipeDualPulsing
       , Forms.Configuration.IEditRecipe
       , Forms.Configuration.IMD.IIMDControl
       , Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold
       , Forms.Configuration.ArcManagement.IArcConfiguration
       , Forms.Configuration.ArcManagement.IArcStatus
       , Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault
       , Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended
       , Forms.Configuration.ArcManagement.IArcConfigurationCustom
       , Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault
       , Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly
       , Forms.Configuration.RTC.IRealTimeClock
       , Forms.Configuration.UserCard.IUserReadbackFilterConfig
       , Forms.Configuration.UserCard.IUserCardLowScale
       , Forms.Configuration.ReflectedPower.IReflectedPowerTimer
       , Forms.Configuration.CEX.ICexControl
       , Forms.Configuration.ConfigFile.IDeviceConfig
       , Forms.Configuration.General.IUnlockedFaultLatchState
       , Forms.Configuration.General.ISetpointConfigDualPulsingControl
       , Forms.Configuration.General.IStateControlMethodOverride
       , Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime
       , Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient
       , Forms.Configuration.SyncTech.ISyncTech
       , Forms.Logging.ILogging
       , Forms.SmithChart.ISmithChart
       , Forms.Monitor.IMonitor
       , Forms.DataLogging.ICustomerInternalDataLogging
       , Forms.Statistics.IStatisticsDisplay
       , Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
       , Forms.Statistics.IStatisticsDisplayPulseSync
       , Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime
       , Forms.FastDAQ.IFastDAQThresholdTriggersDebug
       , Forms.FastDAQ.IFastDAQThresholdTriggers
       , Forms.FastDAQ.IFastDAQ
       , Forms.Technical.PIN.IPINEdit
       , Forms.Technical.PIN.IExtendedPINEdit
       , Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary
       , Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive
       , Forms.Technical.ControlLoop.IDACSlider
       , Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
       , Forms.Technical.SPIBusADCData.IUserCardADC
       , Forms.Technical.SPIBusADCData.IDCSectionADC2
       , Forms.Technical.SPIBusADCData.IDCSectionADC1
       , Forms.Technical.SPIBusADCData.IRFCBoardADCControl
       , Forms.Technical.Measurement.IMeasurementData
       , Forms.Technical.Measurement.IMeasurementCorrectionFactors
       , Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
       , Forms.Technical.MaskedFaults.IMaskedFaultsNV
       , Forms.Technical.DMA.IRegisterEditorDualPulsing
       , Forms.Technical.UserCard.IUserCardBase
       , Forms.Technical.UserCard.IUserCardSetpointInput
       , Forms.Technical.UserCard.IUserCardDCBiasInput
       , Forms.Technical.UserCard.IForwardPowerDAC
       , Forms.Technical.UserCard.IReflectedPowerDAC
       , Forms.Technical.UserCard.IDeliveredPowerDAC
       , Forms.Technical.UserCard.IOutputLatchData
       , Forms.Technical.UserCard.IInputLatchData
       , Forms.Technical.Thermistor.IThermistorResistanceCorrection
       , Forms.Technical.Thermistor.IThermistorDeltaTemperature
       , Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter
       , Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner
       , Forms.Technical.Thermistor.IAirFlowCFM
       , Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
       , Forms.Technical.Fan.IFanSpeed4SingleCommand
       , Forms.Technical.Fan.IFanOperation4
       , Forms.Technical.LEDPanel.ILEDPanel
       , Forms.Technical.DCSection.IDCVoltageOffsetCalibration
       , Forms.Technical.DCSection.IDCCurrentOffsetCalibration
       , Forms.Technical.CEX.IPhaseOffsetCalibration
       , Forms.Technical.CEX.IOutputAmplitudeScaleFactor
       , Forms.Technical.CEX.IOutputPhaseCalibrationValue
       , Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing
       , Forms.EEPROM.IEEPROMDigitalSignature
       , Forms.EEPROM.IEEPROM
       , Forms.ConfigFileEditor.IConfigFile
       , Forms.TuningLog.ITuningLogDualPulsing
       , Forms.TuningLog.ITuningLog
       , Forms.SweepLog.ISweepLog
       , Forms.ResetStatistics.IResetStatistics
       , Forms.DataLogging.IInternalLoggingWithStatus
       , Forms.DataLogging.IInternalLogging
       , Forms.DataLogging.ILoggingEvent
       , Forms.DataLogging.ICommunicationLogging
       , Forms.DataLogging.IDataLogging
       , Forms.AutoRun.IAutoRunDualPulsing
       , Forms.AutoRun.IAutoRun
       , Forms.EasyButton.IEasyButtonConfigFile
       , Forms.EasyButton.IEasyButton
       {
        // Command 118 carries every configuration write in this file; the SubCommand set on each
        // message picks the parameter, so one code serves many settings.
        private const byte DeviceConfigCommandCode = 118;
        private const byte ClearFaultsCommandCode = 119;
        private const byte ClearStatisticsCommandCode = 126;
        private const byte ReadBoardIdCommandCode = 130;

        #region Set Model Based Tuning

        /// <summary>
        /// Set Model Based Tuning Mode Operation
        /// </summary>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            // SubCommand 89 groups the model-based tuning parameters; the first byte written picks
            // which one (0 mode, 1 reference angle, 2 loop coefficient, 3 detune angle, 4 initial
            // threshold, 5 steady-state threshold, 6 timeout, 8 fast mode, 10 to 12 gamma
            // reference).
            cmd.SubCommand = 89;
            cmd.WriteByte(0);

            // The state flag is inverted on the wire: a caller state of 0 sends 2 and any other
            // value sends 0. For example, state 0 becomes 2, while state 1 or 5 becomes 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            // The value follows the selector and flag bytes, so the payload is always 1 + 1 + 4 =
            // 6 bytes.
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Reference Angle
        /// </summary>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(1);

            // Same inverted mapping as the tuning mode: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(angle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Loop Coefficient
        /// </summary>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(2);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(coefficient);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Detune Angle
        /// </summary>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(3);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            // The detune angle is written signed, unlike the other values in this group, so
            // negative angles keep their sign.
            cmd.WriteInt(angle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Initial Gamma Threshold
        /// </summary>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(4);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Steady State Gamma Threshold
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(5);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Steady State Gamma Threshold Timeout
        /// </summary>
        public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            cmd.WriteByte(6);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(timeout);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set Model Based Tuning Fast Mode Operation
        /// </summary>
        public virtual int SetModelBasedFastMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;
            // Fast mode has no caller state. The flag byte is fixed at 0, which is the same byte
            // that non-zero states produce in the other setters.
            cmd.WriteByte(8);
            cmd.WriteByte(0);
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the desired gamma reference point
        /// </summary>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;

            // Selectors 10 to 12 share subcommand 89 with the tuning parameters, so they must not
            // reuse selectors 0 to 8.
            cmd.WriteByte(10);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteUInt(point);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the gamma target reference value - real portion
        /// </summary>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;

            cmd.WriteByte(11);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            // The real and imaginary parts are sent as signed values through separate calls
            // (selectors 11 and 12), so setting a full reference point takes two commands.
            cmd.WriteInt(reference);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the gamma target reference value - imaginary portion
        /// </summary>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);

            cmd.SubCommand = 89;

            cmd.WriteByte(12);

            // Same inverted mapping: 0 sends 2, anything else sends 0.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(0);

            cmd.WriteInt(reference);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Set Fixed Frequency Ramp Time

        /// <summary>
        /// Send configuration of fixed frequency ramp time (ON or OFF).
        /// </summary>
        /// <param name="time">New time in milliseconds.</param>
        /// <returns>NOT_CONNECTED if the generator is not connected.
        /// COMMAND_ERROR if an invalid response is received.
        /// TIMEOUT if serial communication times out.</returns>
        public virtual int SetFixedFrequencyRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 93;
            // This overload always sends state 1, so calling it also switches the ramp on. Use the
            // two-argument overload to send the off state.
            cmd.WriteShort(1);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends a message with the ON or OFF state and the fixed frequency ramp time.
        /// </summary>
        /// <param name="state">New ON or OFF state</param>
        /// <param name="time">New fixed frequency ramp time</param>
        /// <returns>NOT_CONNECTED if the generator is not connected.
        /// COMMAND_ERROR if an invalid response is received.
        /// TIMEOUT if serial communication times out.</returns>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 93;

            // Here the state is not inverted: 0 sends 0 and any other value sends 1, written as a
            // 2-byte field.
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Set Frequency Tuning Mask Time For Dual Pulsing

        /// <summary>
        /// set frequency tuning mask time for dual-pulsing
        /// </summary>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 94;

            // Any non-zero state is sent as 1, so only the values 0 and 1 reach the device.
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(maskTime);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Set/Get Dual Pulsing Configurable Ignition

        /// <summary>
        /// set Configurable Ignition mode specific parameters
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold,
            uint stepSize, uint startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 111;

            // Any non-zero state is sent as 1. The field order (state, direction, threshold, step
            // size, start frequency) is the wire layout and must not be reordered.
            if (state == 0)
                cmd.WriteShort(0);
            else
                cmd.WriteShort(1);

            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);

            return Comm.Execute(cmd, true);
        }

        #endregion

        /// <summary>
        /// Set the modulation frequency of the pulse
        /// </summary>
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // Subcommand 114 is shared with the duty-cycle setter; the leading field 1 selects
            // frequency, and 2 selects duty cycle.
            cmd.SubCommand = 114;

            // Field selector 1 marks the 4-byte frequency that follows.
            cmd.WriteUShort(1);
            cmd.WriteUInt(frequency);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// set Tuning Delay Mode option for Standard Pulsing
        /// </summary>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 112;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the duty cycle of the pulse
        /// </summary>
        public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 114;

            // Field selector 2 marks the 2-byte duty cycle, so the payload is 4 bytes rather than
            // the 6 sent for frequency.
            cmd.WriteUShort(2);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Define the setpoint change mask time (0 - Disabled, 1 - Enabled).
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 117;

            // The leading 1 is a field selector; the caller's time value follows it.
            cmd.WriteUShort(1);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        #region Data Logging

        /// <summary>
        /// Sets the internal data logging capture mode
        /// </summary>
        /// <param name="mode">The capture mode to be set.</param>
        /// <returns>
        ///  0 - Success
        /// -1 - The serial port does not have an open connection
        /// -2 - The generator has not responded within the timeout period for any retry
        /// </returns>
        public virtual int SetInternalLoggingCaptureMode(uint mode)
        {
            // This delegates to the customer variant, so both interface entry points send the
            // identical subcommand 120 message.
            return SetInternalDataLoggingCaptureModeCustomer(mode);
        }

        /// <summary>
        /// Sets the captural mode to be used for the hardware internal data logging feature.
        /// </summary>
        /// <param name="mode">The capture mode to be set.</param>
        /// <returns>
        ///  0 - Success
        /// -1 - The serial port does not have an open connection
        /// -2 - The generator has not responded within the timeout period for any retry
        /// </returns>
        public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // Subcommand 120 takes a leading field selector: 0 sets capture mode, 1 sets time
            // base, and 2 resets the log.
            cmd.SubCommand = 120;
            cmd.WriteUShort((ushort)0); //field present state
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the time base to be used for the realtime data logging feature.
        /// </summary>
        /// <param name="timeBase">The time base value to be set.</param>
        /// <returns>
        ///  0 - Success
        /// -1 - The serial port does not have an open connection
        /// -2 - The generator has not responded within the timeout period for any retry
        /// </returns>
        public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 120;
            cmd.WriteUShort((ushort)1); //field present state
            cmd.WriteUInt(timeBase);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the data log in generator.
        /// </summary>
        /// <returns>
        ///  0 - Success
        /// -1 - The serial port does not have an open connection
        /// -2 - The generator has not responded within the timeout period for any retry
        /// </returns>
        public virtual int ResetInternalDataLogCustomer()
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 120;
            cmd.WriteUShort((ushort)2); //field present state
            // Reset needs no value, but a 4-byte zero is still sent so the payload keeps the same
            // 6-byte layout as the other subcommand 120 messages.
            cmd.WriteUInt(0u);

            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Fault Log

        /// <summary>
        /// Resets generator fault log.
        /// </summary>
        public virtual int ResetFaultLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 123;
            cmd.WriteUShort((ushort)0); //Reset all logs
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Pulsing Parameters
        /// <summary>
        /// Set the pulsing ramp time
        /// </summary>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // This value equals ClearStatisticsCommandCode, but here it is a subcommand under code
            // 118, so it is a different message from ResetStatistics.
            cmd.SubCommand = 126;

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the modulation frequency of the pulse and modulation duty cycle, both in tenths.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // The leading 2 is a field selector. Frequency and duty cycle travel in one message,
            // so the device receives both together rather than one after the other.
            cmd.SubCommand = 127;

            cmd.WriteUShort(2);
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the expected external sync-in pulse frequency.
        /// </summary>
        public virtual int SetExpectedPsyncInFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // Subcommand 128 uses selector 0 for the normal sync-in frequency and 1 for the
            // frequency within a burst.
            cmd.SubCommand = 128;

            cmd.WriteUShort(0);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the expected external sync-in pulse frequency during a burst for psync burst mode.
        /// </summary>
        public virtual int SetExpectedPsyncInBurstFrequency(uint freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 128;

            cmd.WriteUShort(1);
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the expected duty cycle of the external sync-in pulse
        /// </summary>
        /// <param name="dutyCycle">The duty cycle value to be set in thousandths.</param>
        public virtual int SetExpectedPsyncInDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // Subcommand 129 uses selector 0 for the normal duty cycle and 1 for the duty cycle
            // within a burst, both in thousandths. For example, 500 means 50.0%.
            cmd.SubCommand = 129;

            cmd.WriteUShort(0);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the expected duty cycle of the external sync-in pulse during a burst
        /// </summary>
        /// <param name="dutyCycle">The duty cycle value to be set in thousandths.</param>
        public virtual int SetExpectedPsyncInBurstDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 129;

            cmd.WriteUShort(1);
            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        #endregion

        /// <summary>
        /// Set the Reflection coefficient
        /// </summary>
        public virtual int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 131;
            // Magnitude must be written before angle; the device reads the two floats in that
            // order.
            cmd.WriteFloat(gammaMagnitude);
            cmd.WriteFloat(gammaAngle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the setpoint completion tolerance
        /// </summary>
        public virtual int SetSetpointTolerance(ushort state, ushort percent)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 135;

            // State is passed through unchanged, unlike the int-state setters that clamp it to 0
            // or 1.
            cmd.WriteUShort(state);
            cmd.WriteUShort(percent);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Configure Fast Ignition Mode
        /// </summary>
        public virtual int SetStateFastIgnitionMode(int state, ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 136;

            // Any non-zero state is sent as 1.
            if (state == 0)
                cmd.WriteUShort(0);
            else
                cmd.WriteUShort(1);

            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set continuous frequency sweep mode state
        /// </summary>
        public virtual int SetContinuousSweepEnabled(ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 138;

            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set State Control Method Override Threshold
        /// </summary>
        public virtual int SetStateControlMethodOverrideThreshold(ushort mode, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 144;

            cmd.WriteUShort(mode);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the setpoint state syncing mode
        /// </summary>
        public virtual int SetSetpointStateSyncing(ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 145;

            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enable adjusted drive start
        /// </summary>
        public virtual int SetAdjustedDriveStart(ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 146;

            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enable/Disable Hold Frequency On State 1 Feature
        /// </summary>
        public virtual int SetHoldFrequencyState1(ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 147;

            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the max averaging time for pulse synchronized averaging
        /// </summary>
        public virtual int SetPulseSynchronizedAveragingMaxTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 173;

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables/Disables the Split CW.
        /// </summary>
        public virtual int SetSplitCWEnabled(ushort enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 183;

            cmd.WriteUShort(enabled);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the drive track reference mode.
        /// </summary>
        public virtual int SetDriveTrackReferenceMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 185;

            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        #region SyncTech

        /// <summary>
        /// Set SyncTech Automatic Data
        /// </summary>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            // Subcommand 302 uses a leading selector: 1 for auto data enable, 2 for address, and 3
            // for cable termination.
            cmd.SubCommand = 302;

            cmd.WriteUShort(1);
            // Convert.ToUInt16 maps false to 0 and true to 1.
            cmd.WriteUShort(Convert.ToUInt16(enabled));

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set SyncTech Automatic Data Address
        /// </summary>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 302;

            cmd.WriteUShort(2);
            cmd.WriteUShort(address);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the SyncTech Cable Termination
        /// </summary>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData(DeviceConfigCommandCode);
            cmd.SubCommand = 302;

            cmd.WriteUShort(3);
            // Convert.ToUInt16 maps false to 0 and true to 1.
            cmd.WriteUShort(Convert.ToUInt16(on));

            return Comm.Execute(cmd, true);
        }

        #endregion

        /// <summary>
        /// Sends a message with the command to clear faults.
        /// </summary>
        /// <remarks>The command clears the following fields:
        /// Set_Point_Setting - none
        /// Input_Status - none
        /// Faults - All
        /// Warnings - All
        /// </remarks>
        /// <returns>NOT_CONNECTED if the generator is not connected.  
        /// COMMAND_ERROR if an invalid response is received.  
        /// TIMEOUT if serial communication times out.</returns>
        public virtual int ClearFaults()
        {
            // This command carries no payload; only the command code is sent.
            AEBusCmdData cmd = new AEBusCmdData(ClearFaultsCommandCode);
            return (Comm.Execute(cmd, true));
        }

        /// <summary>
        /// Sends a message with a command to reset the statistics.
        /// </summary>
        /// <remarks>The command resets the following fields to zero:
        /// Turn_On_Counter
        /// Operating Hours Counter
        /// Interlock Open Count Ovewrite
        /// Arc Total Count
        /// Peak Delivered Power
        /// Peak Forward Power
        /// Peak Reflected Power
        /// Peak Temperature
        /// Total Pulse Counter* (only for hardware supporting Total Pulse Counter)
        /// Pause Count* (only for hardware supporting Total Pulse Counter)  
        /// </remarks>
        public virtual int ResetStatistics(ushort index)
        {
            // This is its own command code, not a subcommand of 118; the index is the only
            // payload.
            AEBusCmdData cmd = new AEBusCmdData(ClearStatisticsCommandCode);
            cmd.WriteUShort(index);

            return (Comm.Execute(cmd, true));
        }

        /// <summary>
        /// Gets the ColdFire Bootloader Firmware Number
        /// </summary>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Command 130 takes one byte naming which board or image to identify; the reply is
            // text.
            cmd.WriteByte(3);  // Board ID

            int val = Comm.Execute(cmd, true);
            // On any non-zero result the ref string is left unchanged, so the caller keeps its
            // prior value.
            if (val != 0)
            {
                return val;
            }

            // Received text data
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Comm Card Application Firmware Number
        /// </summary>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 4 is the comm card application image.
            cmd.WriteByte(4);  // Board ID

            int val = Comm.Execute(cmd, true);
            if (val != 0)
            {
                return val;
            }

            // Received text data
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Comm Card Bootloader Firmware Number
        /// </summary>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 5 is the comm card bootloader image.
            cmd.WriteByte(5);  // Board ID

            int val = Comm.Execute(cmd, true);
            if (val != 0)
            {
                return val;
            }

            // Received text data
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Comm Card FPGA Firmware Number
        /// </summary>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 6 is the comm card FPGA image.
            cmd.WriteByte(6);  // Board ID

            int val = Comm.Execute(cmd, true);
            if (val != 0)
            {
                return val;
            }

            // Received text data
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Front Panel Application Part Number
        /// </summary>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 13 is the front panel application.
            cmd.WriteByte(13);  // Board ID

            int val = Comm.Execute(cmd, true);
            // On failure, partNum is left as it was.
            if (val != 0)
            {
                return val;
            }

            // Received text data
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Front Panel Bootloader Part Number
        /// </summary>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 14 is the front panel bootloader.
            cmd.WriteByte(14);  // Board ID

            int val = Comm.Execute(cmd, true);
            if (val != 0)
            {
                return val;
            }

            // Received text data
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }

        /// <summary>
        /// Gets the Config File 1 Part Number
        /// </summary>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(ReadBoardIdCommandCode);
            // Selector 15 is config file 1.
            cmd.WriteByte(15);  // Board ID

            int val = Comm.Execute(cmd, true);
            if (val != 0)
            {
                return val;
            }

            // Received text data
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return val;
        }
    }
}
