using AECommLibrary;
using System.Linq;
using System.Text;
using System;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Main;

namespace VFP.Devices
{
    /// <summary>
    /// This device has a different red/green scheme for the setpoint rampingl
    /// It also uses a single commands to set the pulsed parameters.
    /// </summary>
    internal partial class Device_7434672_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode, 
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        Forms.Main.Info.IUnitInfo,
        Forms.Main.Info.IGeneratorReadings,
        Forms.Main.Info.IFenneRo,
        Forms.Main.Info.IProcessStatus,
        Forms.Main.Info.IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPSyncInMultiplier,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.SmithChart.ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PIN.IExtendedPINEdit,
        Forms.Technical.ControlLoop.ILoopOperation,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostIPEMThermistor,
        Forms.Technical.Thermistor.IHalfBridgeMasterSlave,
        Forms.Technical.Thermistor.IAuxControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.CEX.IPhaseOffsetCalibration, 
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog,
        Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        Forms.TuningLog.ITuningLogDualPulsing,
        Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.AutoRun.IAutoRunDualPulsing,
        Forms.AutoRun.IAutoRun,
        Forms.EasyButton.IEasyButton
    {
        #region Setters
        /// <summary>
        /// Configures fast ignition step time.
        /// </summary>
        /// <param name="time">Desired time; allowable range is 10 - 100 (milliseconds). The default is 50.</param>
        /// <returns>Error code.</returns>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            // Builds a fast-ignition write: the parameter selector goes first as a ushort, then
            // the 32-bit value. The same two-field layout is shared by the step minimum and step
            // maximum setters, so only the selector tells the device which setting is meant.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.FAST_IGNITION;
            // The selector must come before the value; swapping the two writes would make the
            // device read the time as a parameter id.
            data.WriteUShort((ushort)FastIgnitionParams.STEP_TIME);
            // The value is sent unchecked, so range limits such as 10 - 100 ms are left to the
            // device, which reports a violation through the returned error code.
            data.WriteUInt(time);
            return Comm.Execute(data, true);
            
        }

        /// <summary>
        /// Configures fast ignition minimum step size.
        /// </summary>
        /// <param name="minimum">Desired bound; allowable range is 100000 - 8000000 (hertz). The default is 100000.</param>
        /// <returns>Error code.</returns>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            // Same layout as the step-time write, with the MIN_FREQ_STEP selector and a 32-bit
            // hertz value.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.FAST_IGNITION;
            data.WriteUShort((ushort)FastIgnitionParams.MIN_FREQ_STEP);
            data.WriteUInt(minimum);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Configures fast ignition maximum step size.
        /// </summary>
        /// <param name="maximum">Desired bound; allowable range is 100000 - 8000000 (hertz). The default is 500000.</param>
        /// <returns>Error code.</returns>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            // Same layout as the step-time write, with the MAX_FREQ_STEP selector. Nothing here
            // checks that the maximum is not below the minimum already set.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.FAST_IGNITION;
            data.WriteUShort((ushort)FastIgnitionParams.MAX_FREQ_STEP);
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Configures the delay from the main edge of the pulsing signal to the beginning of the power and frequency measurement window.
        /// </summary>
        /// <param name="minimum">Minimum allowable delay in microseconds; default value = 7us.</param>
        /// <param name="maximum">Maximum allowable delay in microseconds; default value = 48us.</param>
        /// <param name="inflection">Delay threshold at which the delay begins to fall off from maximum to minimal in microseconds; default value = 20us.</param>
        /// <returns>Error code.</returns>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            // The payload is three consecutive ushorts in the fixed order minimum, maximum,
            // inflection; the device tells them apart only by position.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.PULSE_MEASUREMENT_DELAYS;
            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the gamma average mask mode, configures the state in which the average mask method will be used.
        /// </summary>
        /// <param name="mode">Mode: OFF = 0, PULSING_STATE1 = 1.</param>
        /// <returns>Error code.</returns>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            // The mode goes out as a single ushort with no local check, so any value other than
            // the documented ones is judged by the device.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.GAMMA_AVG_MASK_MODE;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sets the statistics acquisition mode.
        /// </summary>
        /// <param name="mode">Mode: ALL_SAMPLES = 0, PERCENT_MODE = 1, TIME_WINDOW_MODE = 2 (future implementation - omit).</param>
        /// <returns>Error code.</returns>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            // The mode is passed through as given; the device alone decides whether a value such
            // as 2 is accepted.
            AEBusCmdData data = new AEBusCmdData(User.WRITE);
            data.SubCommand = User.STATISTICS_ACQ_MODE;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);

        }

        /// <summary>
        /// Sets fixed frequency ramp time.
        /// </summary>
        /// <param name="state"> 0 = fixed frequency state0. 1 = fixed frequency state1.</param>
        /// <param name="time">Time in milliseconds; default value = 0.</param>
        /// <returns>Error code.</returns>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            // Payload is a 16-bit state selector followed by the 16-bit ramp time.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.WRITE);
            data.SubCommand = FrequencyCommands.FREQUENCY_RAMP_TIME;
            //select state0 or state1
            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }
            // The time follows the state selector; the device reads the fields by position.
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set the required mask time for the detection of tuning errors.
        /// </summary>
        /// <param name="state"> 0 = state0. 1 =  state1AndNoState.</param>
        /// <param name="maskTime">Mask time in 100us increments; default value = 0.</param>
        /// <returns>Error code.</returns>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            // Payload is a 16-bit state selector followed by the mask time. For example, maskTime
            // 50 means 50 x 100us = 5 ms.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.WRITE);
            data.SubCommand = FrequencyCommands.FREQ_TUNING_MASK_TIME;
            // Any nonzero state maps to selector 1, which is the shared "state1 and no-state"
            // setting.
            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }
            data.WriteUShort(maskTime);

            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Configures the ignition method between sweep ignition and configurable ignition.
        /// </summary>
        /// <param name="state"> 0 = state0. 1 =  state1AndNoState.</param>
        /// <param name="stepDirection">Sets the step direction: Lower to higher (0) or higher to lower (1).</param>
        /// <param name="detectionThreshold">Configures the number of samples required to detect ignition.</param>
        /// <param name="stepSize">Configurable ignition step size. Minimum value = 100000. Default value = 500000. Maximum value = 8000000.</param>
        /// <param name="startFrequency">Configurable ignition detection frequency, frequency at which ignition is expected to be lit.</param>
        /// <returns>Error code.</returns>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            // Payload order is state (16-bit), direction (16-bit), threshold (16-bit), step size
            // (32-bit), start frequency (32-bit), 16 bytes in all. The device reads it by
            // position, so the order must not change.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.WRITE);
            data.SubCommand = FrequencyCommands.CONFIGURABLE_IGNITION_PARAM;
            //select state0 or state1
            if (state == 0)
            {
                data.WriteShort(0);
            }
            else
            {
                data.WriteShort(1);
            }
            data.WriteUShort(stepDirection);
            data.WriteUShort(detectionThreshold);
            data.WriteUInt(stepSize);
            data.WriteUInt(startFrequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Set Setpoint Change Mask Time command.
        /// </summary>
        /// <param name="time">Setpoint change mask time in 100us increments; the default multiplier = 0. </param>
        /// <returns>Error code.</returns>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            // Example: time 30 sets a mask of 30 x 100us = 3 ms.
            AEBusCmdData data = new AEBusCmdData(GeneralCommands.WRITE);
            data.SubCommand = GeneralCommands.SETPOINT_CHANGE_MASK_TIME;
            // A constant leading ushort of 1 always precedes the time; the caller cannot choose
            // it.
            data.WriteUShort(1);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }
        
        /// <summary>
        /// Sets the ramp time for pulsing mode.
        /// </summary>
        /// <param name="time">Pulsing mode ramp time in microseconds to guide the control loop to a new setpoint value. Maximum value = 1500. Minimum value = 0.</param>
        /// <returns>Error code</returns>
        public virtual int SetPulsingRampTime(ushort time)
        {
            // The time is in microseconds and is not clamped here, so a value above 1500 is passed
            // on for the device to refuse.
            AEBusCmdData data = new AEBusCmdData(PulsingCommands.WRITE);
            data.SubCommand = PulsingCommands.RAMP_TIME;
            data.WriteUShort(time);
            return Comm.Execute(data, true);            
        }

        /// <summary>
        /// Command that allows the user to set the new pulse frequency and duty cycle in one command.
        /// </summary>
        /// <param name="frequency">Range is 100 Hz - 500 kHz.</param>
        /// <param name="duty">Range is 1 - 100%.</param>
        /// <returns></returns>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            // Frequency and duty are sent together in one frame, a 32-bit value then a 16-bit
            // value, so the device never runs with a new frequency paired with an old duty cycle.
            AEBusCmdData data = new AEBusCmdData(PulsingCommands.WRITE);
            data.SubCommand = PulsingCommands.FREQUENCY_DUTY_CYCLE_COMBO;
            data.WriteUInt(frequency);
            data.WriteUShort(duty);
            return Comm.Execute(data, true);
        }
        
        /// <summary>
        /// Send a Clear Faults command. Main Command = 0x77.
        /// </summary>
        /// <returns>Error code.</returns>
        public virtual int ClearFaults()
        {
            // The command code alone carries the request; there is no payload.
            AEBusCmdData data = new AEBusCmdData(StatusCommands.CLEAR_FAULTS);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// This command is used to manually reset individual statistics, or all of them. Resetting will be performed for both States.
        /// </summary>
        /// <param name="index">Statistics index.</param>
        /// <returns></returns>
        public virtual int ResetStatistics(ushort index)
        {
            // The index is the only payload and selects which statistic to reset, or all of them.
            // Both states are affected either way.
            AEBusCmdData data = new AEBusCmdData(StatisticsCommands.STATISTICS);
            data.WriteUShort(index);
            return Comm.Execute(data, true);
        }

        #endregion

        #region Getters

        /// <summary>
        /// Gets the Power Supply Size (Max Output Power Capability of the Generator)
        /// </summary>
        /// <param name="powerSize">Output value.</param>
        /// <returns>Error code.</returns>
        public override int GetPowerSupplySize(ref string powerSize)
        {
            // Raw command 0x81 with a single selector byte 0x00; the reply is ASCII text.
            AEBusCmdData data = new AEBusCmdData(0x81);
            data.WriteByte(0x00);

            // On any error the ref string is left as the caller passed it.
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // The reply is decoded with the system ANSI code page, and only ReceivedDataLength
            // bytes are used. Trim strips padding spaces and line breaks; an empty reply yields
            // "".
            powerSize = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the ColdFire bootloader firmware number.
        /// </summary>
        /// <param name="firmwareNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Each firmware and part-number getter sends FirmwareCommands.READ with one selector
            // byte that picks the component. The decode and the error handling are the same in all
            // of them.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x03);

            // On failure the output string is left untouched.
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the Comm Card - Application firmware number.
        /// </summary>
        /// <param name="firmwareNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 0x04 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x04);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the Comm Card - Bootloader firmware number.
        /// </summary>
        /// <param name="firmwareNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 0x05 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x05);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the Comm Card FPGA firmware number.
        /// </summary>
        /// <param name="firmwareNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 0x06 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x06);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the DCControl Main FPGA part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Selector 0x07 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x07);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the DCControl Boost FPGA part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            // Selector 0x08 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x08);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the DCControl Buck FPGA part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            // Selector 0x09 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x09);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the RFControl FPGA part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            // Selector 0x0A picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x0A);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the Front Panel Application part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            // Selector 0x0D picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x0D);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the Front Panel Bootloader part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            // Selector 0x0E picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x0E);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the ConfigFile1 part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            // Selector 0x0F picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x0F);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the ConfigFile2 part number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            // Selector 0x10 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x10);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the com card config 1 firmware number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            // Selector 0x11 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x11);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }

        /// <summary>
        /// Returns the com car config 2 firmware number.
        /// </summary>
        /// <param name="partNum">Output firmware number.</param>
        /// <returns>Error code.</returns>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            // Selector 0x12 picks this component.
            AEBusCmdData data = new AEBusCmdData(FirmwareCommands.READ);
            data.WriteByte(0x12);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            partNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return err;
        }
        /// <summary>
        /// Returns the measured phase offset value.
        /// </summary>
        /// <param name="PhaseOffset">Phase offset value as measured during the last calibration of measured phase offset.</param>
        /// <returns></returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(CexCommands.READ);
            data.WriteByte(0);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // BitConverter uses the host byte order, which is little-endian on Windows, so the
            // reply is read as a little-endian 16-bit value. A reply shorter than 2 bytes throws
            // here instead of returning an error code.
            PhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// This command allows a read of the current tuning timeout value.
        /// </summary>
        /// <param name="time">Returns tuning timeout value. The permitted range is 500-100,000. Default=2000ms.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuningTimeout(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(TuningTimeoutCommands.READ);
            // With selector 0 the reply is the timeout alone. Selector 1 (see
            // GetTuningTimeoutValues) returns a longer record.
            data.WriteByte(0);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // The first 4 bytes hold the timeout as a little-endian uint.
            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// This command allows a read of the current tuning timeout value with mode and gamma values.
        /// </summary>
        /// <param name="time">Returns tuning timeout value in microseconds.</param>
        /// <param name="mode">Returns Mode: 1 = State 1 Only, 2= State 1 and State 0 Separately.</param>
        /// <param name="state1Gamma">Returns State 1 Gamma: Reflected power as a percentage of forward power. It is multiplied by 1000. </param>
        /// <param name="state0Gamma">Returns State 0 Gamma: Reflected power as a percentage of forward power. It is multiplied by 1000. Valid if mode 2 is used.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData data = new AEBusCmdData(TuningTimeoutCommands.READ);
            // Selector 1 returns 10 bytes: time (4), mode (2), state1 gamma (2), state0 gamma (2).
            data.WriteByte(1);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(data.ReceivedData, 0);
            mode = BitConverter.ToUInt16(data.ReceivedData, 4);
            // Gamma is scaled by 1000; for example, a raw value of 2500 means 2.5 %.
            state1Gamma = BitConverter.ToUInt16(data.ReceivedData, 6);
            // This field is only meaningful when the mode is 2; with mode 1 it is still read but
            // should be ignored.
            state0Gamma = BitConverter.ToUInt16(data.ReceivedData, 8);

            return err;
        }
        /// <summary>
        /// Gets the host watchdog timer value in milliseconds.
        /// </summary>
        /// <param name="timer">Value returned by the command.</param>
        /// <returns>Error code. 0 = success.</returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is set first so that it is defined even on the early error return.
            timer = 0;
            AEBusCmdData data = new AEBusCmdData(WatchdogCommands.READ);

            data.WriteByte(0);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            timer = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Gets the ALTEVEL bus time setting timer value in milliseconds.
        /// </summary>
        /// <param name="time">Value returned by the command.</param>
        /// <returns>Error code. 0 = success.</returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // This command carries no selector byte, unlike the host watchdog read above.
            AEBusCmdData data = new AEBusCmdData(WatchdogCommands.AEBUSTIMEOUT_READ);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Read the current minimum frequency in the tuning range.
        /// </summary>
        /// <param name="frequency">The lower systems bandwidth (low frequency limit) of the tuner.</param>
        /// <returns>Error code.</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // A read with no payload returns the current lower tuning limit, a 4-byte value in
            // hertz.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.MIN_RW);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Reads the maximum frequency in the tuning range.
        /// </summary>
        /// <param name="frequency">Out of the highest systems bandwidth (low frequency limit of the tuner).</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            // A read with no payload returns the upper tuning limit as a 4-byte value.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.MAX_RW);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Read the Tuning start frequency of the device.
        /// </summary>
        /// <param name="frequency">Out Tuning start frequency in Hz.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // With no state byte the device returns its default start frequency.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.TUNE_START_FREQ);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Reads the tuning start frequency on the specified state of the unit.
        /// </summary>
        /// <param name="state">State requested. 0 = state0. 1 = state1.</param>
        /// <param name="frequency">Output tuning start frequency in hertz.</param>
        /// <returns></returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            // The wire selector is inverted: state 0 is sent as 0x02 and state 1 as 0x01. Any
            // other state sends no byte, which falls back to the stateless read.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.TUNE_START_FREQ);
            //select state0 or state1
            if (state == 0)
            {
                data.WriteByte(0x02);
            }
            else if (state == 1)
            {
                data.WriteByte(0x01);
            }
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = System.BitConverter.ToUInt32(data.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Read the Frequency Tuning Mode of the device.
        /// </summary>
        /// <param name="mode">Tuning Mode:
        /// 0 = Fixed
        /// 1 = Ramp
        /// 2 = Auto
        /// 3 = Recipe
        /// 4 = Pulsing - Not used in recipe online mode.
        /// 5 = LongPulse - Not used in recipe online mode. 
        /// 6 = DualState
        /// 7 = HighPowerShort
        /// 8 = FastIgnitionMode
        /// 9 = ReflectLimit
        /// </param>
        /// <returns>Error code</returns>
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // Selector 0x00 asks for the mode without naming a state.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.MODE_CMD_R);
            data.WriteByte(0x00);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            mode = System.BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Read the Frequency Tuning Mode of the device.
        /// </summary>
        /// <param name="state">0 = state0. 1 = state1.</param>
        /// <param name="mode">Tuning Mode:
        /// 0 = Fixed
        /// 1 = Ramp
        /// 2 = Auto
        /// 3 = Recipe
        /// 4 = Pulsing - Not used in recipe online mode.
        /// 5 = LongPulse - Not used in recipe online mode. 
        /// 6 = DualState
        /// 7 = HighPowerShort
        /// 8 = FastIgnitionMode
        /// 9 = ReflectLimit
        /// </param>
        /// <returns>Error code</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            // State 0 maps to 0x02 and state 1 to 0x01; anything else sends 0x00, the same request
            // as the stateless overload.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.MODE_CMD_R);
            if (state == 0)
            {
                data.WriteByte(0x02);
            }
            else if (state == 1)
            {
                data.WriteByte(0x01);
            }
            else
            {
                data.WriteByte(0x00);
            }
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            mode = System.BitConverter.ToUInt16(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Command sent to read the frequency ramp parameters (ramp mode, up and down time).
        /// </summary>
        /// <param name="mode">Mode: DISABLED = 0, TIMED = 1, SPEED = 2, TIMED_OR_SPEED = 3, TIMED_AND_SPEED = 4</param>
        /// <param name="up">Ramp time for upwards frequency transitions (low to high) in milliseconds.</param>
        /// <param name="down">Ramp time for downwards frequency transitions (high to low) in milliseconds.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // The outputs are zeroed before the call so callers see 0 when an error is returned.
            mode = 0;
            up = 0;
            down = 0;

            // With no selector the reply starts directly with mode, up and down at offsets 0, 2
            // and 4.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RAMP_PARAMS_R);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            up = BitConverter.ToUInt16(data.ReceivedData, 2);
            down = BitConverter.ToUInt16(data.ReceivedData, 4);

            return err;
        }

        /// <summary>
        /// Command sent to read the frequency ramp parameters (ramp mode, up and down time) for the main, fast ignition and slow ignition.
        /// </summary>
        /// <param name="state">0 = Fast ignition, 1 = Slow ignition, 2 = Main tuner.</param>
        /// <param name="mode">Mode: DISABLED = 0, TIMED = 1, SPEED = 2, TIMED_OR_SPEED = 3, TIMED_AND_SPEED = 4</param>
        /// <param name="up">Ramp time for upwards frequency transitions (low to high) in milliseconds.</param>
        /// <param name="down">Ramp time for downwards frequency transitions (high to low) in milliseconds.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            // With a selector the reply echoes a 2-byte header, so the fields begin at offset 2.
            // State 0 sends selector 4; every other state, including 2, sends selector 1.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RAMP_PARAMS_R);//0x97

            if (state == 0)
                data.WriteUShort(4);
            else
                data.WriteUShort(1);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // Offsets 2, 4 and 6 skip the echoed header; reading from 0 would shift every field.
            mode = BitConverter.ToUInt16(data.ReceivedData, 2);
            up = BitConverter.ToUInt16(data.ReceivedData, 4);
            down = BitConverter.ToUInt16(data.ReceivedData, 6);

            return err;
        }

        /// <summary>
        /// Read the Frequency Ramp Memory Mode.
        /// </summary>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RAMP_PARAMS_R);//0x97
            // Selector 2 selects the ramp memory mode. The value is at offset 2, after the echoed
            // header.
            data.WriteUShort(2);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 2);

            return err;
        }

        /// <summary>
        /// Command sent to read the Frequency Ramp Mode Configuration.
        /// </summary>
        /// <param name="mode">Configuration of frequency ramping. New state = 0, match recipe mode = 1</param>
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RAMP_PARAMS_R);//0x97
            // Selector 5 selects the ramping configuration mode. The value is again at offset 2.
            data.WriteUShort(5);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(data.ReceivedData, 2);

            return err;
        }

        /// <summary>
        /// Used to get the current retuning threshold setting.
        /// </summary>
        /// <param name="threshold">The retuning threshold (gamma) in measurement cycles. Units are expressed as a percentage.</param>
        /// <returns>Error code.</returns>
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RETUNE_THRESHOLD_RW);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Reads the retuning threshold (gamma) in measurement cycles on the specified state of the generator. Units are expressed as a percentage.
        /// </summary>
        /// <param name="state">State requested. 0 = state0. 1 = state1.</param>
        /// <param name="threshold">Output retune gamma threshold in percentage value.</param>
        /// <returns></returns>
        public virtual int GetRetuningThreshold(int state,ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.RETUNE_THRESHOLD_RW);
            // State 0 maps to 0x02 and state 1 to 0x01; any other value sends 0x03.
            if (state == 0)
            {
                data.WriteByte(0x02);
            }
            else if (state == 1)
            {
                data.WriteByte(0x01);
            }
            else
            {
                data.WriteByte(0x03);
            }
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            threshold = System.BitConverter.ToUInt32(data.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Read the last recorded tune duration.
        /// </summary>
        /// <param name="time">Out Last recorded tune time in 100 us units.</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.ISTUNING_READ);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Reads the last recorded tune duration.
        /// </summary>
        /// <param name="state">State requested. 0 = state0. 1 = state1.</param>
        /// <param name="time">Time this state has taken to tune in 100us units.</param>
        /// <returns>Tune time</returns>
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.ISTUNING_READ);
            // The state is cast straight to a byte, with no remapping unlike the other per-state
            // reads. A value above 255 wraps: for example, 256 becomes 0.
            data.WriteByte((Byte)state);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Reads the current tuning delay value on the specified state of the generator.
        /// </summary>
        /// <param name="state">State requested. 0 = state0. 1 = state1.</param>
        /// <param name="delay">Tuning delay. [in microseconds]</param>
        /// <returns>Error code.</returns>
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.TUNE_DELAY);
            // State 0 maps to 0x02 and state 1 to 0x01; any other value sends no byte, giving the
            // stateless request.
            if (state == 0) 
            {
                data.WriteByte(0x02);
            }
            else if(state==1)
            {
                data.WriteByte(0x01);
            }
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }


        /// <summary>
        /// Read the Fixed Frequency of the unit.
        /// </summary>
        /// <param name="frequency">Fixed frequency of the unit. [in hertz]</param>
        /// <returns>Error code.</returns>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.FIXED_FREQ_RW);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Reads the fixed frequency of the unit.
        /// </summary>
        /// <param name="state">State requested. 0 = state0, 1= state1, default is state0.</param>
        /// <param name="frequency">Fixed frequency of the unit. [in hertz]</param>
        /// <returns>Error code.</returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            // This command uses its own selector codes: state 0 is 0x06 and state 1 is 0x04. Any
            // other value sends 0x00, the plain fixed-frequency read.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.FIXED_FREQ_RW);
            //select state0 or state1
            if (state == 0)
            {
                data.WriteByte(0x06);
            }
            else if (state == 1)
            {
                data.WriteByte(0x04);
            }
            else
            {
                data.WriteByte(0x00);
            }
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Read the Current Maximum Frequency of the unit.
        /// </summary>
        /// <param name="frequency">Maximum frequency of the unit. [in hertz]</param>
        /// <returns>Error code.</returns>
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            // Selector 0x02 on the fixed-frequency command returns the maximum frequency instead.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.FIXED_FREQ_RW);
            //select  max frequency
            data.WriteByte(0x02);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Read the Current Minimum Frequency of the unit.
        /// </summary>
        /// <param name="frequency">Minimum frequency of the unit. [in hertz]</param>
        /// <returns>Error code.</returns>
        public virtual int GetMinFrequency(ref uint frequency)
        {
            // Selector 0x03 on the fixed-frequency command returns the minimum frequency.
            AEBusCmdData data = new AEBusCmdData(FrequencyCommands.FIXED_FREQ_RW);
            //select min frequency
            data.WriteByte(0x03);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return err;
        }
        /// <summary>
        /// Reads the Process Status flags (Warnings/Faults) bits.
        /// </summary>
        /// <param name="processStatus">
        /// Out: Process Status bit pattern:
        /// Byte 0: Fault flags 0-7
        /// 1.	RF_DC_OVERVOLTAGE
        /// 2.	RF_OVERVOLTAGE
        /// 3.	RF_DC_BIAS_OVERVOLTAGE
        /// 4.	REFLECTED_OVERPOWER
        /// 5.	VSWR_FAULT
        /// 6.	PIN_ALARM_STATUS
        /// 7.	TUNE_TIMEOUT
        /// Byte 1: Fault flags 8-15
        /// 1.	TUNE_FAULT
        /// 2.	FREQ_LIMIT_FAULT
        /// 3.	BOOST_OVERVOLT_LEVEL4_STATUS
        /// 4.	BUCK_OVERCURRENT_LEVEL4_FAULT
        /// 5.	RF_DC_BIAS_SHOULD_BE_ENABLED
        /// 6.	COOLPLATE_OVERTEMP_FAULT
        /// 7.	BOOST_OVERTEMP_FAULT
        /// 8.	BRIDGE_OVERTEMP_FAULT
        /// Byte 2,3:  Warning flags 0-15
        /// 1.	BOOST_OVERVOLT_LEVEL1_STATUS
        /// 2.	BOOST_OVERVOLT_LEVEL2_STATUS
        /// 3.	BOOST_OVERVOLT_LEVEL3_STATUS
        /// 4.	BUCK_OVERCURRENT_LEVEL1_WARNING
        /// 5.	BUCK_OVERCURRENT_LEVEL2_WARNING
        /// 6.	BUCK_OVERCURRENT_LEVEL3_WARNING
        /// 7.	RF_DC_BIAS_CONFIGURED
        /// 8.	MFS_WARN
        /// 9.	REFLECTED_TARGET_NOT_REACHED
        /// 10.	COOLPLATE_OVERTEMP_WARNING
        /// 11.	BOOST_OVERTEMP_WARNING
        /// 12.	POWER_RAMP_IN_PROGRESS
        /// 13.	PULSING_STATUS
        /// 14.	PULSING_STATE1_STATUS
        /// 15.	BRIDGE_OVERTEMP_WARNING
        /// </param>
        /// <returns>
        ///  Error code. </returns>
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // A fresh 4-byte array is allocated before the call, so on error the caller gets zeros
            // instead of null.
            processStatus = new byte[4];
            AEBusCmdData data = new AEBusCmdData(StatusCommands.PROC_STATUS_R);
            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // Exactly 4 bytes are copied: two fault bytes, then two warning bytes. A reply shorter
            // than 4 bytes throws ArgumentException.
            Array.Copy(data.ReceivedData, processStatus, 4);

            return err;
        }

        /// <summary>
        /// Command returns the fan speeds in tach counts.
        /// </summary>
        /// <param name="fan1">Fan 1 speed setting. Range 0-16380.</param>
        /// <param name="fan2">Fan 2 speed setting. Range 0-16380.</param>
        /// <param name="fan3">Fan 3 speed setting. Range 0-16380.</param>
        /// <param name="fan4">Fan 4 speed setting. Range 0-16380.</param>
        /// <returns>Error code.</returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData data = new AEBusCmdData(FanCommands.READ);
            // Selector 0 returns the four tach counts as consecutive little-endian ushorts.
            data.WriteByte(0);

            int err = Comm.Execute(data, true);
            if (err != 0)
                return err;

            // The fan order follows the byte offsets: fan1 at 0, fan2 at 2, fan3 at 4 and fan4 at
            // 6, 8 bytes in all.
            fan1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(data.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(data.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(data.ReceivedData, 6);

            return err;
        }
        #endregion

    }
}
