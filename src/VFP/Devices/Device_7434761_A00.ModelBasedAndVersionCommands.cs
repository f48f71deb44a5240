/*
 * Builds fixed-layout command frames, sends them to the connected device through the shared Comm
 * channel and, for queries, decodes the reply bytes into the caller's variables. Each setter
 * creates an AEBusCmdData for a command code (mostly COMM_CMD.SPECIAL with a SubCommand number),
 * appends its fields with typed Write calls in the exact byte order of the frame, and returns the
 * integer status from Comm.Execute. Getters run the same Execute step and read ReceivedData only
 * when that status is 0. Otherwise they return the status at once, leaving ref arguments as the
 * caller passed them and out arguments at their preset zero. Many methods turn an integer state
 * argument into a selector value, so state 0 and any other value address different entries of one
 * setting. SetMaximumCurrentOutputLimit is the only method here that changes class state: it
 * caches the limit in MaxCurrentLimit after a successful send.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using System.Text;
using System.Threading;
using System.Diagnostics.Contracts;

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IPhaseAngleMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.ITemporaryPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic, VFP.Forms.Technical.Measurement.IPhaseAngleFET, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        /// <summary>
        /// Sets model based phase angle fault threshold
        /// </summary>
        /// <param name="state"> </param>
        /// <param name="threshold"></param>
        public virtual int SetModelBasedPhaseAngleFaultThreshold(int state, UInt32 threshold)
        {
            // Subcommand 0x59 carries a one-byte sub-sub command that picks which phase-angle
            // value is written: 0x10 here, with 0x11, 0x12 and 0x13 in the three sibling setters.
            // Changing that byte retargets the write without changing the frame size.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x10); //sub-sub command
            // State 0 is sent as selector byte 2, and every other state value, including negatives
            // and values above 1, collapses to 0, so state 1 and state 5 produce identical frames.
            // Example: state 0 with threshold 100 sends 0x10, then 2, then 100 as a four-byte
            // unsigned integer, six payload bytes in all.
            if (state == 0)
            {
                cmd.WriteByte(0x2); //state for array access
            }
            else
            {
                cmd.WriteByte(0);
            }
            // The threshold goes out as a full 32-bit unsigned field with no scaling or range
            // check in this method, so any value of UInt32 reaches the device as given.
            cmd.WriteUInt(threshold);

            // The Execute status is passed back unchanged; the getters in this class treat 0 as
            // success and return any other value as the failure code.
            return Comm.Execute(cmd, true);        
        }

        /// <summary>
        /// Sets model based phase angle fault timeout
        /// </summary>
        /// <param name="state"></param>
        /// <param name="Timeout"></param>
        public virtual int SetModelBasedPhaseAngleFaultTimeout(int state, UInt32 Timeout)
        {
            // Same frame shape as the fault threshold setter with sub-sub command 0x11. The
            // state-to-selector mapping is repeated in each of these four methods rather than
            // shared, so editing it in one leaves the others as they were.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x11); //sub-sub command
            // State 0 becomes selector byte 2 and any other state 0, exactly as in the threshold
            // setter, so state 0 and state 1 write different entries of the timeout.
            if (state == 0)
            {
                cmd.WriteByte(0x2); //state for array access
            }
            else
            {
                cmd.WriteByte(0);
            }
            // The timeout is sent as 32 bits; for example state 1 with timeout 2000 sends 0x11, 0,
            // then 2000 as a UInt32.
            cmd.WriteUInt(Timeout);
            return Comm.Execute(cmd, true);
        }

         /// <summary>
        /// Sets model based phase angle warning threshold
        /// </summary>
        /// <param name="state"></param>
        /// <param name="threshold"></param>
        public virtual int SetModelBasedPhaseAngleWarningThreshold(int state, UInt32 threshold)
        {
            // Warning threshold uses sub-sub command 0x12 with the same one-byte selector, state 0
            // giving 2 and every other state 0.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x12); //sub-sub command
            if (state == 0)
            {
                cmd.WriteByte(0x2); //state for array access
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets model based phase angle warning timeout
        /// </summary>
        /// <param name="state"></param>
        /// <param name="Timeout"></param>
        public virtual int SetModelBasedPhaseAngleWarningTimeout(int state, UInt32 Timeout)
        {
            // Warning timeout uses sub-sub command 0x13, the last of the four consecutive codes on
            // subcommand 0x59.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x59;
            cmd.WriteByte(0x13); //sub-sub command
            if (state == 0)
            {
                cmd.WriteByte(0x2); //state for array access
            }
            else
            {
                cmd.WriteByte(0);
            }
            // Like the other three, the value follows the selector byte as a four-byte field,
            // making a six-byte payload.
            cmd.WriteUInt(Timeout);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the fixed frequency ramp time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetFixedFrequencyRampTime(int state, UInt16 time)
        {
            // Subcommand 0x5D has no sub-sub byte; the state goes out as a 16-bit field, 0 for
            // state 0 and 1 for any other value. This differs in both width and values from the
            // one-byte 2-or-0 selector of the 0x59 family.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x5D;

            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            // The time follows as an unsigned 16-bit field, limited to 0 to 65535. For example
            // state 1 with time 500 sends short 1 then ushort 500, a four-byte payload.
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets frequency tuning mask time
        /// </summary>
        /// <param name="state"></param>
        /// <param name="maskTime"></param>
        /// <returns></returns>
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            // Subcommand 0x5E uses the same two-field layout as the fixed-frequency ramp time: a
            // 16-bit state flag (0 for state 0, 1 otherwise), then the 16-bit mask time.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x5E;

            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            // The mask time is written after the state flag; reversing the two writes would keep
            // the length but put each value in the other's position.
            cmd.WriteUShort(maskTime);
            

            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the configurable ignition parameters
        /// </summary>
        /// <param name="state"></param>
        /// <param name="stepDirection"></param>
        /// <param name="detectionThreshold"></param>
        /// <param name="stepSize"></param>
        /// <param name="startFrequency"></param>
        /// <returns></returns>
        public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection, UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
        {
            // Subcommand 0x6F writes all configurable-ignition values in a single Execute call
            // rather than in separate commands. The payload is 14 bytes: state flag (2), step
            // direction (2), detection threshold (2), step size (4) and start frequency (4).
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x6F;

            // State 0 gives flag 0 and every other state gives 1, matching the 0x5D and 0x5E
            // setters.
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }

            // The order of these writes defines the byte positions in the frame. Swapping step
            // size and start frequency, for example, keeps the same 14-byte length but places each
            // value in the other's slot.
            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sets tuning delay mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            // Subcommand 0x70 sends the tuning delay mode as a bare 16-bit value; unlike the
            // neighbouring frequency setters it takes no state argument.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x70;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set pulsing modulation frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            // Subcommand 0x72 is shared with the duty-cycle setter. The leading 16-bit value 1
            // selects frequency, and the frequency goes out as 32 bits, giving a six-byte payload.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x72;
            cmd.WriteUShort(1); //sub-sub command
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set pulsing modulation duty cycle
        /// </summary>
        /// <param name="dutyCycle"></param>
        /// <returns></returns>
        public virtual int SetPulsingModulationDutyCycle(UInt16 dutyCycle)
        {
            // On subcommand 0x72 the leading 16-bit value 2 selects duty cycle, sent as 16 bits,
            // so this payload is four bytes against six for the frequency form.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x72;
            cmd.WriteUShort(2); //sub-sub command
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the setpoint change mask time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetSetpointChangeMaskTime(UInt16 time)
        {
            // Subcommand 0x75 puts a 16-bit 1 ahead of the time value; for example time 250 sends
            // ushort 1 then ushort 250.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x75;
            cmd.WriteUShort(1);
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the pulse ramping time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int SetPulsingRampTime(UInt16 time)
        {
            // Subcommand 0x7E carries only the 16-bit ramp time, with no selector or state field.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x7E;
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }
        // Sends pulse frequency and duty cycle together on subcommand 0x7F in one Execute call,
        // instead of the two separate 0x72 frames. Frequency 1000 with duty 50 yields six bytes:
        // 1000 as a UInt32 followed by 50 as a UInt16.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x7F;
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets maximum current outputlimit
        /// </summary>
        /// <param name="limit"></param>
        /// <returns></returns>
        public virtual int SetMaximumCurrentOutputLimit(uint limit)
        {
            // Here subcommand 0x84 carries only the 32-bit limit, a four-byte payload.
            // SetUserIgnitionOvercurrentDuration uses the same subcommand with a 16-bit 1 in
            // front, so the two frames differ only in that prefix.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x84;
            cmd.WriteUInt(limit);

            int result = Comm.Execute(cmd, true);
            // MaxCurrentLimit changes only when Execute returns 0. Sending 300 with a result of 5
            // leaves the previous cached value in place and returns 5.
            if (result == 0)
            {
                MaxCurrentLimit = limit;
            }
            return result;

        }

        /// <summary>
        /// Sets the Ignition Overcurrent Duration
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        public virtual int SetUserIgnitionOvercurrentDuration(uint duration)
        {
            // Same 0x84 subcommand as the current limit, with 16-bit selector 1 ahead of the
            // 32-bit duration; nothing is cached, unlike the limit setter.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x84;
            cmd.WriteUShort(1);
            cmd.WriteUInt(duration);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Current Regulation Mode Ignition Setpoint
        /// </summary>
        /// <param name="state"></param>
        /// <param name="setpoint"></param>
        /// <returns></returns>
        public virtual int SetCurrentRegModeIgnitionSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x9E;
            // On subcommand 0x9E state 0 gives selector 2 and any other state gives 0. With the
            // timer using 3 and 1, state 0 shifts each selector up by 2; state 0 with setpoint 40
            // sends ushort 2 then uint 40.
            cmd.WriteUShort(state == 0 ? (ushort)2 : (ushort)0);      
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }
        
        /// <summary>
        /// Sets the Current Regulation Mode Ignition Timer
        /// </summary>
        /// <param name="state"></param>
        /// <param name="timer"></param>
        /// <returns></returns>
        public virtual int SetCurrentRegModeIgnitionTimer(int state, uint timer)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x9E;
            // The timer selector is 3 for state 0 and 1 otherwise, keeping the same plus-2 offset
            // as the setpoint selector on 0x9E.
            cmd.WriteUShort(state == 0 ? (ushort)3 : (ushort)1);
            cmd.WriteUInt(timer);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// This function sets the lower threshold for power ignition.
        /// LowR Function and below this power level, the high power setpoint
        /// will be disabled and the mode will operate as a constant power
        /// ignition mode.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int SetLowRIgnitionRealMinThreshold(int state, uint threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0xA0;
            // Subcommand 0xA0 holds four LowR ignition values: selectors 0 to 3 for any nonzero
            // state and 4 to 7 for state 0. This method uses 0 or 4, so state 0 with threshold 250
            // sends ushort 4 then uint 250.
            cmd.WriteUShort(state == 0 ? (ushort)4 : (ushort)0);
            cmd.WriteUInt(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the LowR Ignition high power setpoint
        /// </summary>
        /// <param name="state"></param>
        /// <param name="setpoint"></param>
        /// <returns></returns>
        public virtual int SetLowRIgnitionHighPowerSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0xA0;
            // High power setpoint takes selector 5 for state 0 and 1 otherwise, keeping the plus-4
            // offset of this subcommand.
            cmd.WriteUShort(state == 0 ? (ushort)5 : (ushort)1);
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Lowr Ignition Real Monitoring Duration.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public virtual int SetLowRIgnitionRealMonitoringDuration(int state, uint duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0xA0;
            // Monitoring duration uses selector 6 for state 0 and 2 for any other state.
            cmd.WriteUShort(state == 0 ? (ushort)6 : (ushort)2);
            cmd.WriteUInt(duration);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the LowR Ignition High Power Setpoint Duration.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="duration"></param>
        /// <returns></returns>
        public virtual int SetLowRIgnitionHighPowerSetpointDuration(int state, uint duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0xA0;
            // Setpoint duration uses selector 7 for state 0 and 3 otherwise, the last pair of the
            // four on 0xA0; the duration is a 32-bit field like the other three.
            cmd.WriteUShort(state == 0 ? (ushort)7 : (ushort)3);
            cmd.WriteUInt(duration);

            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets Sync Tech Auto Data Enabled state
        /// </summary>
        /// <param name="enabled"></param>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            // Subcommand 0x12E groups the Sync Tech settings under a 16-bit selector: 1 for auto
            // data enabled, 2 for address and 3 for cable termination.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(1);
            // Convert.ToUInt16 on a bool gives 1 for true and 0 for false, so the flag goes out as
            // a 16-bit 0 or 1.
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmd, true);      
        }

        /// <summary>
        /// Sets Sync Tech Address
        /// </summary>
        /// <param name="address"></param>
        public virtual int SetSyncTechAutoDataAddress(UInt16 address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(2);
            // The address is sent as its 16-bit value with no range check, after selector 2.
            cmd.WriteUShort(address);
            return Comm.Execute(cmd, true); 
        }

        /// <summary>
        /// Sets the Sync Tech Cable Termination state
        /// </summary>
        /// <param name="on"></param>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SPECIAL);
            cmd.SubCommand = 0x12E;
            cmd.WriteUShort(3);
            // Selector 3, with the bool converted to a 16-bit 1 or 0 in the same way as the auto
            // data flag.
            cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmd, true); 
        }


        /// <summary>
        /// Clears Faults
        /// </summary>
        public virtual int ClearFaults()
        {
            // CLEAR_FAULTS is sent with no payload; the frame consists of the command code alone.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.CLEAR_FAULTS);            
            return Comm.Execute(cmd, true);
        }

        // Sends RESET_STATS with the 16-bit index as its only field and returns the Execute
        // status; the index is passed through without validation.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.RESET_STATS);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }
        
        // Every string getter sends REQ_STRING with a one-byte selector naming the string wanted
        // (3 here; 4 to 9 and 13 to 18 in the others) and decodes the reply the same way.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            cmd.WriteByte(3);
            int  Result = Comm.Execute(cmd, true);
            // On a nonzero status the method returns before decoding, so the ref string keeps the
            // caller's value.
            if (Result != 0)
                return Result;

            // Only the first ReceivedDataLength bytes are decoded with the system default
            // encoding, and leading and trailing whitespace is then trimmed.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 4; decoding and failure handling match the selector-3 request.
            cmd.WriteByte(4);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 5, with the same decode-and-trim step on success.
            cmd.WriteByte(5);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 6; the returned text is trimmed before it is stored.
            cmd.WriteByte(6);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selectors 7, 8 and 9 request the three DC control FPGA part numbers in the order
            // main, boost, buck.
            cmd.WriteByte(7);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            cmd.WriteByte(8);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            cmd.WriteByte(9);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 13; the front panel requests use 13 and 14.
            cmd.WriteByte(13);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            cmd.WriteByte(14);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selectors 15 and 16 request the two config file part numbers.
            cmd.WriteByte(15);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            cmd.WriteByte(16);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 17; on failure partNum keeps its incoming value.
            cmd.WriteByte(17);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_STRING);
            // Selector 18; the decoded text is written to the partNum argument like in the other
            // getters.
            cmd.WriteByte(18);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return Result;
        }

        /// <summary>
        /// Request the CEX Phase Offset Value
        /// </summary>
        /// <param name="PhaseOffset">CEX Phase offset</param>
        /// <returns>Communication Result</returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // CPX_PAHSE_OFFSET_CAL is sent with a single 0 byte, and on success the reply's first
            // two bytes are read as the offset.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.CPX_PAHSE_OFFSET_CAL);
            cmd.WriteByte(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            // BitConverter reads in the host's byte order; on a little-endian host, reply bytes
            // 0x10 0x00 give 16.
            PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return Result;
        }

        /// <summary>
        /// Get the current Frequency tuning time timeout
        /// </summary>
        /// <param name="time"></param>
        /// <returns>Result</returns>
        public virtual int GetTuningTimeout(ref uint time)
        {
            // SET_TIMEOUT with selector byte 0 returns just the four-byte tuning timeout; selector
            // 1 in GetTuningTimeoutValues returns the longer record.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SET_TIMEOUT);
            cmd.WriteByte(0);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            // The first four reply bytes are read as a UInt32; failure leaves time as the caller
            // passed it.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return Result;
        }


        // Requests SET_TIMEOUT with selector 1 and unpacks a 10-byte record: a 32-bit time at
        // offset 0, then 16-bit mode at 4, state-1 gamma at 6 and state-0 gamma at 8. The state-1
        // value comes before the state-0 value in the reply, and a failed request leaves all four
        // refs unchanged.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.SET_TIMEOUT);
            cmd.WriteByte(1);

            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);
            return Result;
        }
        /// <summary>
        /// Sends the get watchdog timer command
        /// </summary>
        /// <param name="timer"></param>
        /// <returns></returns>
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // timer is preset to 0 because an out parameter must be assigned on every path,
            // including the early return, so a failed request reports 0 together with the nonzero
            // status.
            timer = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.GET_WATCHDOG_TIMER);
            cmd.WriteByte(0);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return Result;
        }

        /// <summary>
        /// Sends the query for the AEBus communication timeout time.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            // DIAGNOSTIC is sent with no payload, and the first two reply bytes are read as the
            // AEBus timeout.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.DIAGNOSTIC);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return Result;
        }


        /// <summary>
        /// Get the minimum tuning frequency
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns>Return the current minimum tuning frequency</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // REQ_MIN_FREQ takes no argument; on success the reply's first four bytes become the
            // frequency, and on failure the ref is left as passed.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_MIN_FREQ);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return Result;
        }

        /// <summary>
        /// Get the maximum tuning frequncy
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns>Return the current maximum tuning frequency</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            // REQ_MAX_FREQ mirrors the minimum request: no payload, with a UInt32 read from offset
            // 0.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_MAX_FREQ);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return Result;
        }

        /// <summary>
        /// Get the starting tuning frequency - frequency control mode dependant
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // This overload sends REQ_START_FREQ with no selector byte at all.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_START_FREQ);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return Result;
        }

        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.REQ_START_FREQ);

            // State 0 sends selector 2 and state 1 sends 1. Any other state writes nothing, so its
            // frame equals the parameterless overload's; state 3, for example, sends an empty
            // payload.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            // The frequency is read from the first four reply bytes whichever selector was sent.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return Result;
        }


        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // FREQ_CTRL_MODE with byte 0 reads the mode; the state overload uses 2 for state 0 and
            // 1 for state 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.FREQ_CTRL_MODE);
            cmd.WriteByte(0);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return Result;
        }

        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.FREQ_CTRL_MODE);

            // Unlike GetTuningStartFrequency(int, ref uint), an unrecognised state still writes a
            // byte, 0. State 7 therefore produces the same frame as the parameterless
            // GetFrequencyMode.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            // The mode is the first two reply bytes as a UInt16, read only after a 0 status.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return Result;
        }

        /// <summary>
        /// Sends the get ramp parameters command
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="up"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            // All three outs are preset to 0 so they are assigned on the early-return path, and a
            // failed request reports zeros.
            mode = 0;
            up = 0;
            down = 0;
            // GET_RAMPING_PARAMETERS is sent with no payload.
            AEBusCmdData cmd = new AEBusCmdData((byte)COMM_CMD.GET_RAMPING_PARAMETERS);
            int Result = Comm.Execute(cmd, true);
            if (Result != 0)
                return Result;

            // The reply holds three consecutive 16-bit values at offsets 0, 2 and 4 (mode, ramp
            // up, ramp down), so six bytes are read. Reordering these reads would swap fields
            // without any error.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return Result;
        }


    }

}
