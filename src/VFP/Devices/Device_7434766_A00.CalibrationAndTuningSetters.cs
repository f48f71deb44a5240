using System;
using AECommLibrary;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// Device Profile for the 7434766 (VFP-86EP Rev A00)
    /// </summary>
    internal partial class Device_7434766_A00 :
        AEDevice,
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
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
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
        #region IFaultsWarnings
        /// <summary>
        /// Clear non-volatile faults.
        /// </summary>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_CLEAR_FAULTS_NV;
            // A single zero word is sent as the argument to the clear request.
            myCmd.WriteUShort(0);


            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Change state of a specific fault.
        /// </summary>
        /// <param name="code"> The bit number of the fault. </param>
        /// <param name="latchState"> The state to set the fault: 
        /// 0 = unlatched
        /// 1 = non-volatile
        /// 2 = volatile
        /// </param>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            // Words are written as destination, latch state, then bit number, in that order.
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_FAULT_WARNING_LATCH_STATE;

            // The first word selects the target list: 0 addresses faults here and 1 addresses
            // warnings in SetWarningState, which otherwise sends the same frame.
            myCmd.WriteUShort(0); //destination
            myCmd.WriteUShort(latchState);
            myCmd.WriteUShort(code);

            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Change state of a specific warning.
        /// </summary>
        /// <param name="code"> The bit number of the warning. </param>
        /// <param name="latchState"> The state to set the warning: 
        /// 0 = unlatched
        /// 1 = non-volatile
        /// </param>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_FAULT_WARNING_LATCH_STATE;

            // Destination 1 selects warnings. The documented states for warnings are only 0 and 1,
            // but latchState is passed through without a check.
            myCmd.WriteUShort(1); //destination
            myCmd.WriteUShort(latchState);
            myCmd.WriteUShort(code);

            return Comm.Execute(myCmd);
        }
        #endregion

        #region IOutputAmplitudeScaleFactor and IOutputPhaseCalibration
        /// <summary>
        /// Set the amplitude and phase coefficients.
        /// </summary>
        /// <param name="destination"> Destination ID for the DC Section. This is in the range 0-3. It may be incremented by 2 to calibrate amplitude only.
        /// <param name="scaleFactor"> The value of the amplitude calibration coefficient in Q15 format in the range [-32768,32767].
        /// </param>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {

            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_CEX_CAL_COEFFS;

            // The destination is sent unchanged; by the documented rule, adding 2 to a destination
            // in 0-3 makes the request calibrate amplitude only.
            myCmd.WriteUShort(destination);
            // The Q15 coefficient is carried in a ushort, so a negative value such as -16384
            // (-0.5) has to be passed as its two's-complement bit pattern, 49152.
            myCmd.WriteUShort(scaleFactor);

            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Set the amplitude and phase coefficients.
        /// </summary>
        /// <param name="destination"> Destination ID for the DC Section. This is in the range 0-3.
        /// <param name="value"> The value of the output phase calibration. (unit: degree)
        /// </param>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_CEX_PHASE_OFFSET_CALIBRATION;

            myCmd.WriteUShort(destination);
            // A zero word separates the destination from the phase value.
            myCmd.WriteUShort(0);
            myCmd.WriteUShort(value);

            return Comm.Execute(myCmd);
        }
        #endregion

        #region Fast DAQ
        /// <summary>
        /// Sets the Fast DAQ Debug Mode state.
        /// </summary>
        /// <param name="mode"> Debug mode: 0 = FastDAQ, 1 = Debug. </param>
        /// <returns> 0 if Successful. 
        /// # if failure
        /// </returns>
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            cmd.SubCommand = q_SC_FAST_DAQ_SET_PARAM;
            // Destination word 0 sets the debug mode; SetFastDAQDebugChannelVariable sends
            // the channel as destination with the same subcommand.
            cmd.WriteUShort(0); // destination
            cmd.WriteUShort(mode); // Debug mode

            return Comm.Execute(cmd);
        }

        /// <summary>
        /// Sets the Fast DAQ Debug Mode variable.
        /// </summary>
        /// <param name="channel"> Channel # (0 - 3).</param>
        /// <param name="variableSelect"> Value of variable being set. </param>
        /// <returns> 0 if Successful. 
        /// # if failure
        /// </returns>
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            cmd.SubCommand = q_SC_FAST_DAQ_SET_PARAM;
            // Only the destination and variable words are written.
            cmd.WriteUShort(channel); // destination
            cmd.WriteUShort(variableSelect); // variable

            return Comm.Execute(cmd);
        }
        #endregion

        #region MUX Select
        /// <summary>
        /// Sets the MUX Select Signal 
        /// </summary>
        /// <returns> 0 if Successful. 
        /// # if failure
        /// </returns>
        public virtual int SetMuxSelect()
        {
            AEBusCmdData cmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            cmd.SubCommand = q_SC_FD_INTERNAL_CMD;
            // The internal command carries a short text line ending in a newline;
            // ResetConfigAddressPointer, EraseConfig1 and the hex record commands use the same
            // subcommand, and only the text tells them apart.
            string serialStr = "M0\n";
            cmd.WriteString(serialStr);

            return Comm.Execute(cmd);
        }
        #endregion

        #region Nonvolatile Program Rev B88
        // Sends the text command R on the internal command channel; it takes no arguments.
        public virtual int ResetConfigAddressPointer()
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_INTERNAL_CMD;
            string serialStr = "R\n";
            myCmd.WriteString(serialStr);

            return Comm.Execute(myCmd);
        }

        // Sends the text command EC on the internal command channel.
        public virtual int EraseConfig1()
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_INTERNAL_CMD;
            string serialStr = "EC\n";
            myCmd.WriteString(serialStr);

            return Comm.Execute(myCmd);
        }

        // The hex record is sent as given, with no parsing or length check on this side.
        public virtual int ProgramHexRecord(string hexString)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_INTERNAL_CMD;
            // The frame is the letter P, then the record text, then a newline, written as three
            // strings in that order; VerifyHexRecord builds the same frame with V.
            myCmd.WriteString("P");
            myCmd.WriteString(hexString);
            myCmd.WriteString("\n");

            return Comm.Execute(myCmd);
        }

        public virtual int VerifyHexRecord(string hexString)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);

            myCmd.SubCommand = q_SC_FD_INTERNAL_CMD;
            // Verification sends the same record text as ProgramHexRecord, with only the leading
            // letter changed from P to V.
            myCmd.WriteString("V");
            myCmd.WriteString(hexString);
            myCmd.WriteString("\n");

            return Comm.Execute(myCmd);
        }
        #endregion

        #region Calibration Commands
        /// <summary>
        /// Put generator into calibration mode.
        /// </summary>
        /// <param name="mode"> 0 = turn off calibration, 1 = turn on calibration422. </param>
        /// <returns> 0 if Successful. 
        /// 							# if failure
        /// </returns>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecOPC_DATA_ACQUIRE);
            myCmd.SubCommand = q_SC_FD_SET_CALIBRATION_MODE;

            myCmd.WriteUShort(mode);
            // This is the only command here that calls Execute with a second argument of true; the
            // other commands use the one-argument form.
            return Comm.Execute(myCmd, true);
        }
        #endregion

        #region EEPROM Commands
        /// <summary>
        /// Method to write data to the EEPROM.
        /// <para />The coldplate water flow sensor is bypassed during coldplate read commands this command is executed.
        /// </summary>
        /// <param name="moduleID"> Unique identifier for each EEPROM block.</param>
        /// <param name="blockOffset ">Block within an EEPROM to read/write, 0 - 8. Constant with no frame shift. The first byte of a frame is block 0, the second byte is block 1, and so on. The 16th byte is block 15, the 17th byte is block 0 again.</param>
        /// <param name="address ">Start address within a block to read/write.</param>
        /// <param name="writeCalibrated ">Determines whether the EEPROM will be a normal or a calibrated one.</param>
        /// <param name="data">A byte buffer containing the data to write.</param>
        /// <returns> 0 if Successful
        /// # if failure</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Data longer than EEPROM_MAX_BYTES is refused with -1 before anything is sent. A null
            // buffer throws here, and an empty one sends a length of zero followed by a payload
            // made entirely of zero filler.
            if (data.Length > Limits.EEPROM_MAX_BYTES)
                return -1;
            AEBusCmdData myCmd = new AEBusCmdData(AEBusDefs.aecFAC_MFG_EE_WRITE);
            myCmd.WriteByte(address);
            // The length is cast to a byte, which is lossless only while EEPROM_MAX_BYTES stays at
            // or below 255.
            myCmd.WriteByte((byte)data.Length);
            myCmd.WriteByteArray(data);
            // The payload field has a fixed width: with EEPROM_MAX_BYTES of, say, 32 and 10 data
            // bytes, 22 zero bytes follow, so the module ID always sits at the same offset.
            myCmd.WriteZeroFiller(Limits.EEPROM_MAX_BYTES - data.Length);
            myCmd.WriteByte(moduleID);
            myCmd.WriteByte(blockOffset);
            myCmd.WriteBool(writeCalibrated);
            myCmd.WriteByte(Limits.EEPROM_SUB_BLOCK_SIZE);
            myCmd.WriteByte(Limits.EEPROM_FRAME_SHIFT);

            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Method to write data to the EEPROM with a digital signature.
        /// <para />The coldplate water flow sensor is bypassed during coldplate read commands this command is executed.
        /// </summary>
        /// <returns> 0 if Successful
        /// # if failure</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The same length rule and frame layout as the plain WriteEEPROM apply to this first
            // write.
            if (data.Length > Limits.EEPROM_MAX_BYTES)
                return -1;
            AEBusCmdData myCmd = new AEBusCmdData(AEBusDefs.aecFAC_MFG_EE_WRITE);
            myCmd.WriteByte(address);
            myCmd.WriteByte((byte)data.Length);
            myCmd.WriteByteArray(data);
            myCmd.WriteZeroFiller(Limits.EEPROM_MAX_BYTES - data.Length);
            myCmd.WriteByte(moduleID);
            myCmd.WriteByte(blockOffset);
            myCmd.WriteBool(writeCalibrated);
            myCmd.WriteByte(Limits.EEPROM_SUB_BLOCK_SIZE);
            myCmd.WriteByte(Limits.EEPROM_FRAME_SHIFT);

            // The signed variant runs in four steps: write the data, read the platform serial
            // number, read the whole block back, then sign it and write only the signature region.
            // The first nonzero status stops the sequence, so a failure after this point leaves
            // the data written but unsigned.
            int rtn = Comm.Execute(myCmd);
            if (rtn != 0) return rtn;

            //generate signature
            myCmd = new AEBusCmdData(AEBusDefs.aqcFD_PLATFORM_SERIAL_NO);
            // The sub-block size is sent as the request argument; only the first six bytes of the
            // reply are kept, and they feed SignTab below.
            myCmd.WriteByte(Limits.EEPROM_SUB_BLOCK_SIZE);
            rtn = Comm.Execute(myCmd);
            if (rtn != 0) return rtn;
            // Array.Copy throws if fewer than six bytes came back, so the reply must hold at least
            // six bytes.
            byte[] dataTAB = new byte[6];
            Array.Copy(myCmd.ReceivedData, dataTAB, 6);

            myCmd = new AEBusCmdData(AEBusDefs.aplFD_EE_BLOCK_DATA);
            // The module, block and sub-block size sent here must match the write above so that
            // the block read back contains the data just written.
            myCmd.WriteByte(moduleID);
            myCmd.WriteByte(blockOffset);
            myCmd.WriteByte(Limits.EEPROM_SUB_BLOCK_SIZE);
            rtn = Comm.Execute(myCmd);
            if (rtn != 0) return rtn;
            // The block read back is signed in place: SignTab works on the received buffer using
            // the signature address and the six bytes taken from the first reply, and any nonzero
            // result is returned before anything is written, so an unsigned block is never written
            // back.
            rtn = VFP.Lib.AEUtility.SignTab(myCmd.ReceivedData, digitalSignatureAddr, dataTAB, 4);
            if (rtn != 0) return rtn;
            byte[] dataToWrite = new byte[16];
            // The 16 bytes starting at the signature address are copied out after signing, so the
            // buffer must hold at least digitalSignatureAddr + 16 bytes; this second write carries
            // only the signature region, not the data passed in.
            Array.Copy(myCmd.ReceivedData, (int)digitalSignatureAddr, dataToWrite, 0, 16);

            myCmd = new AEBusCmdData(AEBusDefs.aecFAC_MFG_EE_WRITE);
            myCmd.WriteByte(digitalSignatureAddr);
            myCmd.WriteByte(16);
            myCmd.WriteByteArray(dataToWrite);
            // The payload field has a fixed width of EEPROM_MAX_BYTES, so the 16 signature bytes
            // are padded with zeros to that width, the same as in the data write.
            myCmd.WriteZeroFiller((int)Limits.EEPROM_MAX_BYTES - 16);
            myCmd.WriteByte(moduleID);
            myCmd.WriteByte(blockOffset);
            // A literal zero byte is written here instead of WriteBool(writeCalibrated), so the
            // signature lands in the non-calibrated frame even when the data above went to the
            // calibrated one.
            myCmd.WriteByte(0);                 //Always write to the non-calibrated block frame 0
            myCmd.WriteByte(Limits.EEPROM_SUB_BLOCK_SIZE);
            myCmd.WriteByte(Limits.EEPROM_FRAME_SHIFT);

            rtn = Comm.Execute(myCmd);

            return rtn;
        }

        /// <summary>
        /// Method to switch between Closed Shell and Open Shell Loop Control modes
        /// </summary>
        /// <param name="mode">Control Mode: 0 = Open Shell, 1 = Closed Shell</param>
        /// <returns></returns>
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecFD_LOOP_SET_CONTROL_MODE);
            // One byte carries the mode: 0 for open shell and 1 for closed shell, as the summary
            // states.
            myCmd.WriteByte(mode);
            return Comm.Execute(myCmd);
        }
        #endregion

        #region Set Regulation Mode
        /// <summary>
        /// Configure the Frequency of the Power Generator.
        /// <para />The frequency is valid if it is within the valid range of 1 KHz &lt;= frequency &lt;= 200 KHz in Continuous Mode.
        /// </summary>
        /// <param name="freq"> Frequency used to adjust the output power.
        ///                                  <para />Valid range: 1000 &lt;= frequency &lt;= 200000 in Continuous mode, 400000 &lt;= frequency &lt;= 2000000 in Burst mode. </param>
        /// <returns> 0 if Successful. 
        ///           # if failure.
        /// </returns>
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecSET_PULSE_FREQ);
            // The frequency is sent in whole hertz without a unit byte; see
            // SetPulseFrequencyTenths for the tenths form.
            myCmd.WriteUInt(freq);
            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Configure the Frequency of the Power Generator.<para />
        /// The frequency is valid if it is within the valid range of 1 KHz &lt;= frequency &lt;= 200 KHz in Continuous Mode.
        /// </summary>
        /// <param name="frequency">Requested Frequency in tenths of a Hertz.<para />Range: 10,000  &lt;= frequency &lt;= 2,000,000</param>
        /// <returns>0 if Successful<para />#, if failure</returns>
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            AEBusCmdData myCmd = new AEBusCmdData(AEBusDefs.aecSET_PULSE_FREQ);
            // The leading byte 1 marks the value as tenths of a hertz. SetPulseFrequency uses the
            // same opcode without this byte and sends whole hertz, for example 100 kHz as 100000
            // there and as 1000000 here.
            myCmd.WriteByte(1);
            myCmd.WriteUInt(frequency);
            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Configure the Duty Cycle of the Power Generator in 10 KHz - 400 KHz range.<para />
        /// The Duty Cycle is valid if the product of the Frequency and the Duty Cycle is 20 microseconds +/- 5 nanoseconds (at 70 % Duty Cycle) 
        /// <para />or 14 microseconds +/- 5 nanoseconds (at 50 % Duty Cycle). 
        /// </summary>
        /// <param name="dutyCycle"> The Duty Cycle in % (10 - 90). </param>
        /// <returns> 0 if Successful
        /// # if failure </returns>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData myCmd = new AEBusCmdData(aecSET_PULSE_DUTY_CYCLE);
            // The duty cycle is sent in whole percent without a unit byte.
            myCmd.WriteUShort(dutyCycle);
            return Comm.Execute(myCmd);
        }

        /// <summary>
        /// Configure the Duty Cycle of the Power Generator in 10 KHz - 400 KHz range.<para />
        /// The Duty Cycle is valid if the product of the Frequency and the Duty Cycle is 20 microseconds +/- 5 nanoseconds (at 70 % Duty Cycle) 
        /// or 14 microseconds +/- 5 nanoseconds (at 50 % Duty Cycle). 
        /// </summary>
        /// <param name="dutyCycle">The Duty Cycle in tenths of a % (100 - 900).</param>
        /// <returns>0 if Successful<para />#, if failure</returns>
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData myCmd = new AEBusCmdData(AEBusDefs.aecSET_PULSE_DUTY_CYCLE);
            // The leading byte 1 selects tenths of a percent, so 50 % is sent as 500 here and as
            // 50 by SetPulseDutyCycle.
            myCmd.WriteByte(1);
            myCmd.WriteUShort(dutyCycle);
            return Comm.Execute(myCmd);
        }
        #endregion

        #region Experimental Commands
        /// <summary>
        /// Measurement Commands
        /// </summary>
        /// <param name="destination"> The Measurement data set to be used</param>
        /// <returns>0 if Successful
        /// # if failure</returns>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // The frame is two bytes, then eight signed words: the four real K terms, then the
            // four reactive K terms, each in the order 11, 12, 21, 22.
            AEBusCmdData myCmd = new AEBusCmdData(AEBusDefs.aecFD_WRITE_MEAS_CORRECTIONS);
            myCmd.WriteByte(destination);
            myCmd.WriteByte(matrix);
            myCmd.WriteShort(realK11);
            myCmd.WriteShort(realK12);
            myCmd.WriteShort(realK21);
            myCmd.WriteShort(realK22);
            myCmd.WriteShort(reacK11);
            myCmd.WriteShort(reacK12);
            myCmd.WriteShort(reacK21);
            myCmd.WriteShort(reacK22);
            return Comm.Execute(myCmd);
        }
        #endregion
        // The same configuration command is used with and without a leading section word, so the
        // frame length and layout select the PIN form.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.apcFD_CONFIG_PIN);
            cmd.WriteString(PIN);
            // The PIN field is padded with zeros to PIN_LENGTH_MAX. A PIN longer than that gives a
            // negative filler count, and a null PIN throws on .Length.
            cmd.WriteZeroFiller(Limits.PIN_LENGTH_MAX - PIN.Length);
            return Comm.Execute(cmd);
        }

        //Rev B57 Extended PIN (current Customer session)
        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.apcFD_CONFIG_PIN);
            // The section word comes before the PIN; the PIN is padded with zeros to
            // PIN_LENGTH_MAX, as in the single-argument overload.
            cmd.WriteUShort(section);
            cmd.WriteString(PIN);
            cmd.WriteZeroFiller(Limits.PIN_LENGTH_MAX - PIN.Length);
            return Comm.Execute(cmd);
        }

        // Step minimum and maximum are sent as 32-bit values, while the gains below are 16-bit.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_STEP_MIN;
            cmd.WriteUInt(min);
            return Comm.Execute(cmd);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_STEP_MAX;
            cmd.WriteUInt(max);
            return Comm.Execute(cmd);
        }

        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_STEP_UP_GAIN;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_STEP_DOWN_GAIN;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd);
        }

        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_GAMMA_THRESHOLD_HIGH;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        // The state argument is mapped to a different wire code: 0 sends 2, 1 sends 1, and any
        // other value sends 3. This mapping is shared with SetGammaThresholdLow and
        // SetTuningStepTime, so a change here must be made in all three.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_GAMMA_THRESHOLD_HIGH;

            // Only 0 and 1 map to a single code; every other value, negative ones included, falls
            // through to 3.
            if(state == 0) 
                cmd.WriteUShort(2); 
            else if(state == 1) 
                cmd.WriteUShort(1);
            else 
                cmd.WriteUShort(3);

            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_GAMMA_THRESHOLD_LOW;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_GAMMA_THRESHOLD_LOW;

            // The state is mapped as in SetGammaThresholdHigh(int, ushort): 0 sends 2, 1 sends 1,
            // and anything else sends 3.
            if (state == 0)
                cmd.WriteUShort(2);
            else if (state == 1)
                cmd.WriteUShort(1);
            else
                cmd.WriteUShort(3);

            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_MAX_TUNING;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd);
        }

        // This differs from SetMaxTuningCount only by the trailing state word fixed at 1, so the
        // device can tell the two requests apart by the frame length.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_MAX_TUNING;
            cmd.WriteUShort(count);
            // The state word is written after the count, unlike the gamma threshold and tuning
            // step time commands, where it is written before the value.
            cmd.WriteShort(1);//state -- 0 = continuous, 1 = pulsing
            return Comm.Execute(cmd);
        }

        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_IGNITION_MODE;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_CEX_LOCK_MODE;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd);
        }

        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_SCAN_STEP_SIZE;
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd);
        }

        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_CEX_OUTPUT_MODE;
            cmd.WriteUShort(OutputMode);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_TUNING_TIME;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_TUNING_TIME;

            // The state is mapped the same way as for the gamma thresholds: 0 sends 2, 1 sends 1,
            // and anything else sends 3.
            if (state == 0) 
                cmd.WriteUShort(2); 
            else if (state == 1) 
                cmd.WriteUShort(1);
            else 
                cmd.WriteUShort(3);

            cmd.WriteUShort(time);
            return Comm.Execute(cmd);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_TUNING_GAIN_DELAY;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd);
        }

        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            // The subcommand is given as a bare number rather than a named q_SC constant.
            cmd.SubCommand = 43;
            cmd.WriteUShort(frequency);
            return Comm.Execute(cmd);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_OUT_PHASE_OFFSET;
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd);
        }

        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData(AEBusDefs.aecFREQ_SKIP);
            cmd.SubCommand = AEBusDefs.q_SC_FREQ_SET_CEX_POWER_CORRECTION_COEFF;
            // The coefficient is signed and is written as a short.
            cmd.WriteShort(coeff);
            return Comm.Execute(cmd);
        }

        //Command for all  mode disable = 0, slow only mode = 1, fast only = 2, combo = 3
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Word 1 selects the stability mode field of the auto-stability command; the other
            // setters use 2 to 8 for their fields, each followed by the value.
            cmd.WriteUShort(1);
            cmd.WriteUShort(StabilityMode);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 2 is the start delay.
            cmd.WriteUShort(2);
            cmd.WriteUShort(StartDelay);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 3 is the enter threshold.
            cmd.WriteUShort(3);
            cmd.WriteUShort(EnterThreshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 4 is the exit threshold.
            cmd.WriteUShort(4);
            cmd.WriteUShort(ExitThreshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 5 is the ramp rate.
            cmd.WriteUShort(5);
            cmd.WriteUShort(rampRate);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 6 is the step size.
            cmd.WriteUShort(6);
            cmd.WriteUShort(stepSize);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 7 is tuning threshold 1.
            cmd.WriteUShort(7);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_AS_STABILITY_CONTROL;
            // Field 8 is tuning threshold 2.
            cmd.WriteUShort(8);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            // This uses the fixed-to-variable subcommand with a single mode word and no direction
            // word.
            cmd.SubCommand = q_SC_FREQ_SET_FIXED_TO_VARIABLE_MODE;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_TUNING_MODE;
            // The first word selects the direction: 0 sets the variable-to-fixed tuning mode and 1
            // sets the fixed-to-variable tuning mode.
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_TUNING_MODE;
            // Direction 1 sets the fixed-to-variable tuning mode, with the same subcommand as
            // SetVariableToFixedTuningMode.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd);
        }

        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData cmd = new AEBusCmdData(aecFREQ_SKIP);
            cmd.SubCommand = q_SC_FREQ_SET_USER_DAC_FILTER;
            // The DAC selector is one byte, followed by a 32-bit time constant.
            cmd.WriteByte(UserReadbackDAC);
            cmd.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(cmd);
        }
    }
}
