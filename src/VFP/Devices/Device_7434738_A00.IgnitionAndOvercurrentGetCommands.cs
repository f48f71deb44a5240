/*
 * Reads device configuration values over the bus, with one getter per setting. Every method builds
 * an AEBusCmdData with BUS_CMD_USER_CFG and sets a subcommand. Some methods also write a selector
 * payload, which picks the item and often a variant that depends on state. The request then goes
 * through Comm.Execute, and only on rcNoError are fixed offsets of ReceivedData decoded into the
 * ref or out parameters; any other code is returned unchanged. Several getters share one
 * subcommand and differ only in the selector they write. The only member assigned besides the
 * parameters is MaxCurrentLimit, set by GetMaximumCurrentOutputLimit.
 */
namespace VFP.Devices
{
    internal partial class Device_7434738_A00 : VFP.Devices.AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly, VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition, VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
    {
        #region Features common for VIP procedure

        // Asks for a 32-bit timeout under the phase-angle subcommand. The payload is two bytes: a
        // parameter byte, here the literal 17, then a variant byte chosen from state. Because
        // timeout is a ref parameter assigned only after the rc check, a failed request leaves the
        // caller's value as it was.
        public virtual int GetModelBasedPhaseAngleFaultTimeout(int state, ref uint timeout)
        {
            // Each call builds its own command object, and the same object carries the reply back
            // in ReceivedData after Execute.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PHASE_ANGEL_FLT_TIMEOUT;

            cmd.WriteByte(17);
            // State 0 sends variant byte 2, and any other state, negative values included, sends
            // 0. So state 1 and state 5 produce the same request.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            // Execute returns an rval_Codes value as int. Anything other than rcNoError is handed
            // straight back before any decoding.
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            // BitConverter decodes in the host's byte order and throws if ReceivedData has fewer
            // than four bytes, so a short reply surfaces as an exception rather than as a return
            // code.
            timeout = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Uses the same subcommand and two-byte layout as GetModelBasedPhaseAngleFaultTimeout.
        // Only the leading parameter byte differs: it is taken from
        // UserParameterType.USER_CMD_RF_WARN_THR, and the reply is read the same way as 32 bits.
        public virtual int GetModelBasedPhaseAngleWarningThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PHASE_ANGEL_FLT_TIMEOUT;

            // The parameter byte goes first and the state byte second, the same order as in the
            // other two phase-angle getters.
            cmd.WriteByte((byte)UserParameterType.USER_CMD_RF_WARN_THR);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }

            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // The third getter on the phase-angle subcommand, with USER_CMD_RF_WARN_TIMEOUT as the
        // parameter byte. The state mapping is the same: 0 gives 2, and anything else gives 0.
        public virtual int GetModelBasedPhaseAngleWarningTimeout(int state, ref uint timeout)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PHASE_ANGEL_FLT_TIMEOUT;

            cmd.WriteByte((byte)UserParameterType.USER_CMD_RF_WARN_TIMEOUT);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            timeout = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Here the payload is a single short whose value follows the state: 0 for state 0 and 1
        // for any other state. The reply is read as 16 bits, so only its first two bytes are used.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_FIXED_FREQ_RAMP_TIME_5_0;

            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // The mask-time subcommand takes one short that encodes two choices, requested versus
        // actual and state 0 versus any other state. This getter uses the requested pair: 0 for
        // state 0 and 2 otherwise.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_FREQ_MAX_MASK_TIME;

            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(2);
            }
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // Uses the actual pair on the same subcommand: 1 for state 0 and 3 otherwise. Traced
        // across both getters, requested with state 0 sends 0, actual with state 0 sends 1,
        // requested with another state sends 2, and actual with another state sends 3.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_FREQ_MAX_MASK_TIME;

            if (state == 0)
            {
                cmd.WriteShort(1);
            }
            else
            {
                cmd.WriteShort(3);
            }
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            maskTime = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // Fetches four ignition values in one reply, decoded in order from offsets 0, 2, 4 and 8.
        // The short payload is 0 for state 0 and 1 for any other state. On a bus error all four
        // ref outputs are left untouched. If decoding throws partway, the outputs decoded before
        // the throw have already been written.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection,
                                                         ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SONFIG_IGNITION;
            if (state == 0)
            {
                cmd.WriteShort(0);
            }
            else
            {
                cmd.WriteShort(1);
            }
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            // The offsets follow the field widths: two 16-bit values fill bytes 0 to 3, so the
            // 32-bit step size starts at byte 4.
            stepDirection = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The start frequency is decoded as a 32-bit value at offset 8, so the reply must be
            // at least 12 bytes long: 2 for direction, 2 for threshold, 4 for step size and 4 for
            // the start frequency.
            startFrequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 8);
            return rc;
        }
        // No payload follows the subcommand, so the device receives no state or selector. The mode
        // is the first two bytes of the reply.
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_TUNE_DELAY_MODE;

            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        #endregion
        #region Features that are unique for dual / MLP
        // The out parameter is set to 0 before the request, so on failure it holds 0 rather than a
        // stale value. Selector 1 on the pulse-modulation subcommand picks frequency, and
        // GetPulsingModulationDutyCycle uses 2 on the same subcommand.
        public virtual int GetPulsingModulationFrequency(out uint frequency)
        {
            frequency = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PULSE_MODULATION;
            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Duty cycle is decoded as 16 bits from offset 0. Selector 1 on the same subcommand is
        // read as 32 bits.
        public virtual int GetPulsingModulationDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PULSE_MODULATION;

            cmd.WriteUShort(2);
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            dutyCycle = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // Selector 1 is the only payload value sent on the setpoint mask-time subcommand. The time
        // is the first two reply bytes, and the ref argument is left as passed when rc is an
        // error.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_SETPOINT_MASK_TIME;
            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // No payload is written, so the request carries only the subcommand. The time is the first
        // 16 bits of the reply.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_PULSE_RAMP_TIME;
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // One request returns both values packed together: a 32-bit frequency in bytes 0 to 3 and
        // a 16-bit duty in bytes 4 and 5. The reply therefore needs at least six bytes, and both
        // values are assigned only after rc is checked.
        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_FREQUENCY_DUTY;
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            frequency = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            duty = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return rc;
        }
        #endregion
        #region Features that are unique for dual pulsing
        // Reads on the dual-pulsing subcommand with an empty payload.
        // GetUserIgnitionOvercurrentDuration uses the same subcommand and is told apart only by
        // writing selector 1.
        public virtual int GetMaximumCurrentOutputLimit(ref uint limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_DUAL_PULSING;

            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            limit = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            // Besides returning the limit through the parameter, the value is stored in
            // MaxCurrentLimit. This store happens only on success, so a failed read leaves the
            // previously stored limit in place.
            MaxCurrentLimit = limit;
            return rc;
        }
        #endregion
        #region Features that are unique for over current
        // Uses the same dual-pulsing subcommand as GetMaximumCurrentOutputLimit, but writes a
        // 16-bit selector of 1. The duration is the first 32 bits of the reply and, unlike the
        // limit, is not stored in any member.
        public virtual int GetUserIgnitionOvercurrentDuration(ref uint duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_DUAL_PULSING;

            cmd.WriteUShort(1);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            duration = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        #endregion

        // The current-mode ignition subcommand takes one selector for two items and two state
        // variants. The setpoint uses 2 for state 0 and 0 otherwise, while
        // GetCurrentRegModeIgnitionTimer uses 3 and 1, so state 0 adds 2 to the selector.
        public virtual int GetCurrentRegModeIgnitionSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_CURR_MODE_IGNITION;
            cmd.WriteUShort(state == 0 ? (ushort)2 : (ushort)0);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            setpoint = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // The timer selector is one above the setpoint selector for the same state: 3 for state 0
        // and 1 for any other state.
        public virtual int GetCurrentRegModeIgnitionTimer(int state, out uint timer)
        {
            timer = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_CURR_MODE_IGNITION;
            cmd.WriteUShort(state == 0 ? (ushort)3 : (ushort)1);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            timer = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // The low real impedance subcommand addresses four items. It uses selectors 0 to 3 for any
        // nonzero state and 4 to 7 for state 0. This threshold is item 0, so state 0 sends 4 and
        // any other state sends 0.
        public virtual int GetLowRIgnitionRealMinThreshold(int state, out uint threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_LOW_REAL_IMPEDANCE;
            cmd.WriteUShort(state == 0 ? (ushort)4 : (ushort)0);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            threshold = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Item 1 on the low real impedance subcommand: selector 5 for state 0 and 1 otherwise. The
        // setpoint is read as 32 bits and stays 0 if the request fails.
        public virtual int GetLowRIgnitionHighPowerSetpoint(int state, out uint setpoint)
        {
            setpoint = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_LOW_REAL_IMPEDANCE;
            cmd.WriteUShort(state == 0 ? (ushort)5 : (ushort)1);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            setpoint = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Item 2 on the same subcommand: selector 6 for state 0 and 2 for any other state.
        public virtual int GetLowRIgnitionRealMonitoringDuration(int state, out uint duration)
        {
            duration = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_LOW_REAL_IMPEDANCE;
            cmd.WriteUShort(state == 0 ? (ushort)6 : (ushort)2);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            duration = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }
        // Item 3 on the same subcommand: selector 7 for state 0 and 3 otherwise. For example,
        // state 0 sends 7 and state 1 sends 3.
        public virtual int GetLowRIgnitionHighPowerSetpointDuration(int state, out uint duration)
        {
            duration = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_LOW_REAL_IMPEDANCE;
            cmd.WriteUShort(state == 0 ? (ushort)7 : (ushort)3);
            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }

            duration = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }

        // Returns the checksum bytes through a 16-byte array. An array of exactly 16 bytes is
        // filled in place, and one of any other length is replaced by a new zeroed array assigned
        // back through ref. A null argument fails at the Length check.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {

            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (byte)UserCommSubCmds.USER_CMD_SUB_GET_MD5SUM;
            // Selector 0 is the only payload value this getter sends on the checksum subcommand.
            cmd.WriteUShort(0);
            int rc = Comm.Execute(cmd, true);

            if (rc != (int)rval_Codes.rcNoError)
            {
                return rc;
            }
            // Array.Copy copies ReceivedDataLength bytes from the start of the reply. With a
            // shorter reply, the remaining bytes of checkSum keep their previous values. With a
            // reply longer than 16 bytes, Array.Copy throws instead of truncating.
            System.Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);

            return rc;
        }

        // Three sync-tech getters share one subcommand and differ by selector: 1 for auto-data
        // enabled, 2 for its address and 3 for cable termination. Each resets its out value first,
        // so a failure yields false or 0.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (ushort)VFP.UserCommSubCmds.USER_CMD_SUB_SYNC_AUTO_DATA;
            cmd.WriteUShort(1);

            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
                return rc;

            // Only the first reply byte is used. Convert.ToBoolean maps 0 to false and any nonzero
            // byte, such as 1 or 255, to true.
            enabled = System.Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (ushort)VFP.UserCommSubCmds.USER_CMD_SUB_SYNC_AUTO_DATA;
            cmd.WriteUShort(2);

            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
                return rc;

            // The address is the first two reply bytes, decoded in host byte order.
            address = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }
        // Selector 3 on the sync auto-data subcommand. As with the enabled flag, only the first
        // reply byte is read, and any nonzero value means on.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)AEBusCommands.BUS_CMD_USER_CFG);
            cmd.SubCommand = (ushort)VFP.UserCommSubCmds.USER_CMD_SUB_SYNC_AUTO_DATA;
            cmd.WriteUShort(3);

            int rc = Comm.Execute(cmd, true);
            if (rc != (int)rval_Codes.rcNoError)
                return rc;

            on = System.Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }
    }
}
