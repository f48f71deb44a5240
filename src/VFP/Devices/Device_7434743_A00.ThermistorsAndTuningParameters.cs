/*
 * Reads thermistor temperatures and a set of frequency-tuning, dual-pulsing, fast
 * data-acquisition, power-edge ramp and process-statistics values from the generator over the AE
 * bus, as one part of the device class. Every method follows the same path: it builds an
 * AEBusCmdData for a command byte, adds a subcommand and/or a small selector payload, and sends it
 * through Comm.Execute. On any return code other than ReturnCode.OK it hands that code back at
 * once, leaving ref arguments as the caller passed them. On success the reply bytes in
 * ReceivedData are decoded with BitConverter at fixed offsets. No state is kept between calls
 * apart from what Comm and PIN hold, so the reads can be issued in any order, but the thermistor
 * reads index PIN[0] and need PIN to have a first element.
 */
using System;
using AECommLibrary;
using VFP.Properties;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice,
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
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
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
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
		VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
		VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
		VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQDebug,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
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
        VFP.Forms.Technical.DCSection.IBuckLEM,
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
        #region Thermistor

        // Sends the thermistor acquisition command with selector byte 1 and decodes the reply's
        // first two bytes as a signed 16-bit temperature, so a reading below zero comes back
        // negative rather than as a large unsigned number.
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            // Thermistor reads use the command byte alone with a one-byte selector payload; no
            // SubCommand is set, unlike the frequency reads further down.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            cmd.WriteByte(1);
            int ret = Comm.Execute(cmd, true);
            // A failed exchange returns its code without assigning temp, so whatever value the
            // caller passed in survives and must not be mistaken for a fresh reading.
            if (ret != (int)ReturnCode.OK)
                return ret;
            // BitConverter uses the host's byte order, so on a little-endian machine the reply is
            // taken low byte first.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Same exchange as the water-in read, with selector byte 2 instead of 1.
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            cmd.WriteByte(2);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Maps the caller's 1-based thermistor index T to a bus selector byte whose numbering
        // depends on PIN[0]. With 'B', T of 1 to 6 becomes 7 to 12, for example T = 4 gives
        // selector 10. Otherwise only T = 1 or 2 is accepted, giving 7 or 8. Any other T,
        // including 0, returns -1 before anything is sent, and temp is left unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            // The first character of PIN picks between the six-thermistor numbering and the
            // shorter one, and the two overlap: selector 9 is boost T = 3 under 'B' but
            // half-bridge T = 1 otherwise, so both branches of all four indexed reads must change
            // together.
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    // The byte cast cannot overflow because T is at most 6 here, giving at most
                    // 12.
                    byte therm = (byte)(T + 6);
                    cmd.WriteByte(therm);
                }
                else return -1;
            }
            else
            {
                if (T == 1)
                    cmd.WriteByte(7);
                else if (T == 2)
                    cmd.WriteByte(8);
                else return -1;
            }
            // Only reached once a selector byte has been written; every rejected T has already
            // returned -1.
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Half-bridge variant. With 'B', T of 1 to 3 maps to selectors 13 to 15 (T = 2 gives 14);
        // otherwise only T = 1 is accepted and maps to 9. An out-of-range T returns -1 without bus
        // traffic.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 3)
                {
                    byte therm = (byte)(T + 12);
                    cmd.WriteByte(therm);
                }
                else return -1;
            }
            else
            {
                if (T == 1)
                    cmd.WriteByte(9);
                else return -1;
            }
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Buck variant. With 'B', T of 1 to 6 maps to 16 to 21 (T = 6 gives 21); otherwise T = 1
        // or 2 maps to 10 or 11. Any other T returns -1 and leaves temp unchanged.
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    byte therm = (byte)(T + 15);
                    cmd.WriteByte(therm);
                }
                else return -1;
            }
            else
            {
                if (T == 1)
                    cmd.WriteByte(10);
                else if (T == 2)
                    cmd.WriteByte(11);
                else return -1;
            }
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // RF-control variant. With 'B', T of 1 to 6 maps to 22 to 27 (T = 1 gives 22); otherwise T
        // = 1 or 2 maps to 12 or 13. Any other T returns -1 before sending.
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.THERMISTOR_TEMP_AQQUISITION);
            if (PIN[0] == 'B')
            {
                if (T >= 1 && T <= 6)
                {
                    byte therm = (byte)(T + 21);
                    cmd.WriteByte(therm);
                }
                else return -1;
            }
            else
            {
                if (T == 1)
                    cmd.WriteByte(12);
                else if (T == 2)
                    cmd.WriteByte(13);
                else return -1;
            }
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }
        #endregion

        #region Frequency

        // Frequency reads name the item through SubCommand under NEW_FREQUENCY_COMMAND. This one
        // sends no payload and decodes a 32-bit unsigned value from the reply's first four bytes.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FREQUENCY_STEP_MIN;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        // Same as the minimum read with the FREQUENCY_STEP_MAX subcommand. Nothing here checks
        // that the maximum is at least the minimum.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FREQUENCY_STEP_MAX;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        // Decodes a 16-bit unsigned gain from the reply's first two bytes. The step-down read
        // below differs only in its subcommand.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FREQUENCY_STEP_UP_GAIN;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FREQUENCY_STEP_DOWN_GAIN;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

		// This form sends no payload. The overload below sends the same subcommand with a
		// pulsing-state selector.
		public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.GAMMA_THRESHOLD_HI;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        
		// Translates the caller's pulsing state into the hopping-state value the bus request
		// carries, sent as a two-byte payload. Only STATE0 and STATE1 are singled out. Any other
		// number, including one outside the enum, requests STATE_EITHER rather than being
		// rejected, so this overload never returns early on its input.
		public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.GAMMA_THRESHOLD_HI;
            // STATE0 maps to STATE_NEG and STATE1 to STATE_POS. The low-threshold and step-time
            // overloads repeat this exact mapping, so a change here must be copied there.
            if (state == (int)AEPulsingState.STATE0)
                cmd.WriteUShort((int)AEFHoppingState.STATE_NEG);
            else if (state == (int)AEPulsingState.STATE1)
                cmd.WriteUShort((int)AEFHoppingState.STATE_POS);
			else
				cmd.WriteUShort((int)AEFHoppingState.STATE_EITHER);

            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Low-threshold counterpart of the parameterless GetGammaThresholdHigh, using
        // GAMMA_THRESHOLD_LO with no payload.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.GAMMA_THRESHOLD_LO;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Same state mapping and STATE_EITHER fallback as the high-threshold overload, applied to
        // GAMMA_THRESHOLD_LO.
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.GAMMA_THRESHOLD_LO;
            if (state == (int)AEPulsingState.STATE0)
                cmd.WriteUShort((int)AEFHoppingState.STATE_NEG);
            else if (state == (int)AEPulsingState.STATE1)
                cmd.WriteUShort((int)AEFHoppingState.STATE_POS);
			else
				cmd.WriteUShort((int)AEFHoppingState.STATE_EITHER);
				
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Sends MAX_TUNING_COUNT with an empty payload. GetMaxTuningCountPulsing sends the same
        // subcommand with a payload of 1.
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
			cmd.SubCommand = (byte)AEBusCmdFrequencyRead.MAX_TUNING_COUNT;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        
		public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.MAX_TUNING_COUNT;
            // The signed two-byte value 1 is the only thing that separates this request from
            // GetMaxTuningCount.
            cmd.WriteShort(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Returns the raw ignition-mode code from the first two bytes. Nothing here checks it
        // against a known set of modes.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.IGNITION_MODE_SELECT;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Reads the lock mode as a raw 16-bit code with no payload.
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.CEX_LOCK_MODE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Although stepSize is a uint, only the reply's first two bytes are decoded and widened,
        // so the value delivered is never above 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.CEX_SCAN_STEP_SIZE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Reads the output mode as a raw 16-bit code with no payload.
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.CEX_OUTPUT_MODE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // This form sends no payload. The overload below selects a pulsing state using the same
        // mapping as the gamma-threshold overloads.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.TUNING_STEP_TIME;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        
		public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.TUNING_STEP_TIME;
			// For example, state == STATE1 sends STATE_POS as a two-byte payload, and a value such
			// as -1 sends STATE_EITHER.
			if (state == (int)AEPulsingState.STATE0)
				cmd.WriteUShort((int)AEFHoppingState.STATE_NEG);
			else if (state == (int)AEPulsingState.STATE1)
				cmd.WriteUShort((int)AEFHoppingState.STATE_POS);
			else
				cmd.WriteUShort((int)AEFHoppingState.STATE_EITHER);
            
			int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
                
        // Decodes an unsigned 16-bit delay. No unit conversion is applied, so the raw device value
        // reaches the caller.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.TUNING_GAIN_DELAY;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
			delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Returns the raw 16-bit filter frequency value from the reply's first two bytes.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.IMD_FILTER_FREQUENCY;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // The offset is decoded as unsigned 16-bit, so this read never yields a negative value.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.CEX_OUTPUT_PHASE_OFFSET;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Unlike most reads here the coefficient is decoded as signed. For example, a reply of
        // 0xFF 0xFF yields -1 rather than 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.USER_POWER_CORRECTION_COEFF;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return ret;
        }

		// Reads the memory-mode setting tied to USER_MAX_POWER_MEMORY_MODE as a raw 16-bit code.
		public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.USER_MAX_POWER_MEMORY_MODE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        #region Frequency

        // Reads the AUTO_FREQ_FIXED_MEMORY_MODE setting as a raw 16-bit code with no payload.
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
        	AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.AUTO_FREQ_FIXED_MEMORY_MODE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Sends VARIABLE_TO_FIXED_MODE with no payload. The next method sends the same subcommand
        // with a payload of 1.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.VARIABLE_TO_FIXED_MODE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.VARIABLE_TO_FIXED_MODE;
            // The two-byte payload 1 is the only thing that separates this request from
            // GetVariableToFixedTuningMode.
            cmd.WriteUShort(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        #endregion

        // Uses out parameters, so both are zeroed first for definite assignment. On a failed call
        // the caller therefore sees 0 for both rather than its previous values, unlike the
        // ref-based reads.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
		{
			UserReadbackDAC = 0;
			UserFilterTimeConstant = 0;
		
			AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.USER_FILTER_UPDATE_RATE;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
            	return ret;
		
		    // The reply packs a single byte followed by a 32-bit value starting at offset 1. The
		    // reply must therefore hold at least five bytes, and the 32-bit value is read
		    // unaligned right after the first byte.
		    UserReadbackDAC = cmd.ReceivedData[0];
	        UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
			
            return ret;
        }

        #region DualPulsing
        // Reads both pulsing states in one request and unpacks a fixed 56-byte layout: an 8-byte
        // header, a 24-byte block for state one at offset 8, and the same block for state zero at
        // offset 32. Within each block the fields sit at +0 sync delay, +4 setpoint, +8 regulation
        // mode, +14 auto tuning, +16 fixed frequency and +20 tuning start frequency. Bytes +10 to
        // +13 are not read. On failure every ref argument keeps the caller's value.
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
			ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
			ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
			AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.DUAL_PULSING_CONTROLS;
            // A two-byte payload of 0x1 goes with the DUAL_PULSING_CONTROLS subcommand, and the
            // decoding below assumes the reply layout that comes back for this request.
            cmd.WriteUShort(0x1);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
			// Header fields: enabled flag at offset 0, duty cycle at 2, and a 32-bit pulsing
			// frequency at 4.
			pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
		
			stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
			stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
			stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
			stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
			stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
			stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
		
			// State zero repeats state one's layout 24 bytes later. For example, its regulation
			// mode is at 40 = 16 + 24 and its auto tuning is at 46 = 22 + 24.
			stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
			stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
			stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
			stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
			stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
			stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);
			
            return ret;
        }
		#endregion DualPulsing

        #region Fast DAQ

        // The FAST_DAQ_CONTROLS reads share one subcommand and pick the item by a two-byte
        // payload: 1 memory type, 2 trigger source, 3 trigger position, 4 sample rate.
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_CONTROLS;
            cmd.WriteUShort(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            type = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Payload 2 selects the trigger source, returned as a raw 16-bit code.
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_CONTROLS;
            cmd.WriteUShort(2);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Payload 3 selects the trigger position, decoded as an unsigned 16-bit value.
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_CONTROLS;
            cmd.WriteUShort(3);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            position = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Payload 4 selects the sample rate, the only FAST_DAQ_CONTROLS item decoded as 32 bits.
        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_CONTROLS;
            cmd.WriteUShort(4);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            rate = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        // Reads a single status byte and splits its low five bits into flags; higher bits are
        // ignored. For example, a status of 0x0A sets armed and dataAvailable and clears
        // acquireData, triggered and dataOverflow. On failure the flags keep the caller's values.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_DATA_STATUS;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;

            byte status = cmd.ReceivedData[0];
            acquireData = (status & 0x1) == 0x1;
            armed = (status & 0x2) == 0x2;
            triggered = (status & 0x4) == 0x4;
            dataAvailable = (status & 0x8) == 0x8;
            dataOverflow = (status & 0x10) == 0x10;

            return ret;
        }

        // Fetches one page of captured samples for a channel. The request carries the channel and
        // then the page number, each as two bytes. The reply puts the last page number at offset 2
        // and a data length at offset 4, with the sample bytes starting at offset 8. Bytes 0-1 and
        // 6-7 are not read.
        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_DAQ_DATA;
            cmd.WriteUShort(channel);
            cmd.WriteUShort(pageNum);

            // Passes false as Comm.Execute's second argument, unlike every other read in this
            // file.
            int ret = Comm.Execute(cmd, false);
            if (ret != (int)ReturnCode.OK)
                return ret;

            lastPageNum = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            // A new array of exactly len bytes replaces data on each successful call, so any
            // buffer the caller passed is dropped, and len 0 gives an empty array. The copy needs
            // ReceivedData to hold at least 8 + len bytes; for example, len 512 copies bytes 8
            // through 519.
            ushort len = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            data = new byte[len];

            Array.Copy(cmd.ReceivedData, 8, data, 0, len);

            return ret;
        }

        #endregion Fast DAQ

        // Sends a one-byte payload of 1 and decodes three consecutive 16-bit times: state one at
        // offset 0, state zero at 2 and the off state at 4. The outs are zeroed first, so a failed
        // call reports 0 for all three.
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time, out ushort offStateTime)
        {
            state1Time = 0;
            state0Time = 0;
            offStateTime = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.POWER_EDGE_RAMP_TIME;
            cmd.WriteByte(1);
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;

            state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            offStateTime = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return ret;
        }

        #region Process Statistics

        // data must not be null, because its Length is read first. It is replaced only when it is
        // shorter than the reply, so a caller can reuse one buffer across calls. When the buffer
        // is longer than the reply, only the reply's bytes are copied and the rest is left as is.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.PROCESS_STATS;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;

            // Sizing follows ReceivedDataLength rather than ReceivedData.Length, so only the
            // reported reply length decides whether a new buffer is allocated.
            if (data.Length < cmd.ReceivedDataLength)
                data = new byte[cmd.ReceivedDataLength];

            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

            return ret;
        }

        #endregion Process Statistics

        // Reads the current fast-ignition sweep time as an unsigned 16-bit value from the reply's
        // first two bytes, with no payload.
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
			AEBusCmdData cmd = new AEBusCmdData((byte)AEBusWriteCommand.NEW_FREQUENCY_COMMAND);
            cmd.SubCommand = (byte)AEBusCmdFrequencyRead.FAST_IGNITION_SWEEP_TIME;
            int ret = Comm.Execute(cmd, true);
            if (ret != (int)ReturnCode.OK)
                return ret;
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        #endregion
    }
}
