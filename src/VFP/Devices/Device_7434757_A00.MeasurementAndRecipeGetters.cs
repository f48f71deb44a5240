/*
 * Reads values from the generator over the AE bus and copies them into the caller's ref or out
 * arguments. Every method follows one pattern: build an AEBusCmdData with a command number, write
 * zero or more selector bytes, and run it through the shared Comm.Execute. Only when that call
 * returns 0 does the method decode cmd.ReceivedData at fixed offsets. Any other status is returned
 * at once, so ref arguments keep the caller's values and out arguments keep the zeros set on
 * entry. Several commands serve many getters and differ only in their selector bytes: 181 for SPI
 * ADC dumps, 182 for I/Q measurements, 183 for latches, 188 for recipe fields and 198 for revision
 * strings.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
	partial class Device_7434757_A00 : AEDevice ,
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
                               VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
                               VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
                               VFP.Forms.Configuration.Frequency.IFastIgnition,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
                               VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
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
                               VFP.Forms.Technical.DMA.IRegisterEditor,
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
        #region Initalization
    	
    	// Sends the device and channel as two selector bytes under command 174. On success it
    	// decodes the first two reply bytes as an unsigned 16-bit value. On any non-zero status,
    	// value is left exactly as the caller passed it.
    	public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
    	{
            int status;

			AEBusCmdData cmd = new AEBusCmdData(174);		// PIN_DAC_STATE (0xAE)
			cmd.WriteByte(device);
			cmd.WriteByte(channel);

			// Comm.Execute reports success as 0. Each method here returns any other value
			// unchanged and reads ReceivedData only after a zero status, because the reply bytes
			// are not meaningful until the exchange has succeeded.
			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

            // BitConverter uses the host's byte order, so on a little-endian x86/x64 machine the
            // reply bytes 0x34 0x12 decode to 0x1234 (4660).
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return status;
    	}
        
		// Command 180 with selector 0 returns the input latch. Only ReceivedData[0] is used, so
		// any further reply bytes are ignored, and data stays unchanged on a failed status.
		public virtual int GetUserCardInputLatchData(ref byte data)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(180);

			cmd.WriteByte(0);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			data = cmd.ReceivedData[0];

			return status;
        }
        
		// Command 181 serves four SPI ADC getters that differ only in the selector byte: 0 here, 1
		// for main boost, 3 for buck and 4 for RF control. The reply is returned as raw bytes with
		// no decoding.
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(181);

			cmd.WriteByte(0);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;


			// A new array sized to ReceivedDataLength replaces the caller's array rather than
			// filling it, so its length follows whatever the device sent. A reply with no data
			// gives a zero-length array, and on failure the caller's original array reference is
			// kept.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);

			return status;
		}

		// Same request and copy as the motherboard ADC getter, with selector 1. The returned array
		// length again follows ReceivedDataLength.
		public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(181);

			cmd.WriteByte(1);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			// A fresh array is allocated on each call, so callers that keep the old reference
			// still see the previous reading.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);

			return status;
		}

		// Selector 3 on command 181, decoded exactly like the other SPI ADC getters: a raw byte
		// copy of the whole reply.
		public virtual int GetSPIBuckADCData(ref byte[] data)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(181);

			cmd.WriteByte(3);		// BUCK

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);

			return status;
		}

		// Selector 4 on command 181. The reply is copied verbatim, so any layout parsing is left
		// to the caller.
		public virtual int GetSPIRFControlADCData(ref byte[] data)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(181);

			cmd.WriteByte(4);		// RF_CONTROL

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);

			return status;
		}

		// Command 182 with selector 0 returns four signed 32-bit values packed back to back. They
		// are decoded at offsets 0, 4, 8 and 12 in the order reflected Q, reflected I, forward Q,
		// forward I, so at least 16 reply bytes are needed.
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(182);

			cmd.WriteByte(0);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			// If ReceivedData held fewer than 16 bytes, BitConverter.ToInt32 would throw an
			// argument exception instead of returning a status. For example, reply bytes 0xFF 0xFF
			// 0xFF 0xFF at offset 0 give reflectedQ = -1 on a little-endian host.
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

			return status;
		}
        
		// Identical to the uncorrected getter except for selector 1. It uses the same four-field
		// layout, the same offsets and the same output order.
		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(182);

			cmd.WriteByte(1);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

			return status;
        }
        
		// Selector 2 on command 182 with the same offsets and the same parameter names as the two
		// voltage getters. Only the selector byte distinguishes these three requests.
		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(182);

			cmd.WriteByte(2);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

			return status;
        }

		// Command 183 carries one selector byte; 0 returns the user card output latch. Only the
		// first reply byte is kept.
		public virtual int GetUserCardOutputLatchData(ref byte data)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(183);

			cmd.WriteByte(0);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			data = cmd.ReceivedData[0];

			return status;
        }
        
		// Same command 183 as the user card output latch, with selector 1. A wrong selector here
		// would silently return the other latch's byte.
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(183);

			cmd.WriteByte(1);

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			data = cmd.ReceivedData[0];

			return status;
        }
        
		// Command 188 always takes four bytes in the order recipe, mode, step, parameter. The two
		// recipe-level getters send mode 0 with step 0, and this one selects parameter 0. The
		// count comes back as a signed 32-bit value from reply bytes 0 to 3.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);		// Mode
            cmd.WriteByte(0);		// Step - don't care
            cmd.WriteByte(0);		// Parameter - don't care

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            steps = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// Same request as GetRecipeNumSteps except that the parameter byte is 1. Both recipe-level
		// values are read from the first four reply bytes.
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);		// Mode
            cmd.WriteByte(0);		// Step - don't care
            cmd.WriteByte(1);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;


            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }
        
		// Per-step getters send mode 1 plus the step index. The parameter byte picks the field: 0
		// type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6 frequency.
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            // The step index is passed through with no range check, so an out-of-range step is
            // reported only through the device's status.
            cmd.WriteByte(step);	// Step
            cmd.WriteByte(0);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// Parameter 1 on a mode 1 request. The result is a signed 32-bit value from the first four
		// reply bytes.
		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(1);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// Parameter 2 with mode 1. This is the same request the state overload below sends for any
		// non-zero state.
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(2);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// Only the mode byte is chosen from state: state 0 sends mode 2 and any other value sends
		// mode 1. For example, recipe 3, step 2, state 0 sends 3, 2, 2, 2, while state 1 sends 3,
		// 1, 2, 2, which matches the overload without state.
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
		{
			int status;

			AEBusCmdData cmd = new AEBusCmdData(188);
			cmd.WriteByte(recipe);

			// Only zero selects mode 2. Negative and larger values all fall through to mode 1.
			if (state == 0)
			{
				cmd.WriteByte(2);		// Mode
			}
			else
			{
				cmd.WriteByte(1);		// Mode
			}
			cmd.WriteByte(step);	// Step
			cmd.WriteByte(2);		// Parameter

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

			return status;
		}
        
		// Parameter 3 with mode 1. The ramp mode is returned as a raw int with no mapping to named
		// values.
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(3);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// The state overload of the ramp-mode getter: state 0 sends mode 2 and anything else sends
		// mode 1, always with parameter 3.
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
		{
			int status;

			AEBusCmdData cmd = new AEBusCmdData(188);
			cmd.WriteByte(recipe);

			if (state == 0)
			{
				cmd.WriteByte(2);		// Mode
			}
			else
			{
				cmd.WriteByte(1);		// Mode
			}

			cmd.WriteByte(step);	// Step

			cmd.WriteByte(3);		// Parameter

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

			return status;
		}

		// Parameter 4 with mode 1. The rate is the raw signed 32-bit value from the reply, with no
		// scaling applied.
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(4);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// The state overload of the ramp-rate getter, using the same 0 to mode 2, otherwise mode 1
		// mapping. The parameter byte stays 4.
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
		{
			int status;

			AEBusCmdData cmd = new AEBusCmdData(188);
			cmd.WriteByte(recipe);

			if (state == 0)
			{
				cmd.WriteByte(2);		// Mode
			}
			else
			{
				cmd.WriteByte(1);		// Mode
			}

			cmd.WriteByte(step);	// Step

			cmd.WriteByte(4);		// Parameter

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

			return status;
		}
        
		// Parameter 5 with mode 1. The frequency mode comes back as a raw int.
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(5);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// The state overload of the frequency-mode getter, using the same mode mapping. The
		// parameter byte stays 5.
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
		{
			int status;

			AEBusCmdData cmd = new AEBusCmdData(188);
			cmd.WriteByte(recipe);

			if (state == 0)
			{
				cmd.WriteByte(2);		// Mode
			}
			else
			{
				cmd.WriteByte(1);		// Mode
			}

			cmd.WriteByte(step);	// Step

			cmd.WriteByte(5);		// Parameter

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

			return status;
		}
        
		// Parameter 6 with mode 1. The frequency is the unscaled signed 32-bit reply value.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(188);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);		// Mode
            cmd.WriteByte(step);	// Step

            cmd.WriteByte(6);		// Parameter

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;
        }

		// The state overload of the frequency getter. It changes only the mode byte and keeps
		// parameter 6.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
		{
			int status;

			AEBusCmdData cmd = new AEBusCmdData(188);
			cmd.WriteByte(recipe);

			if (state == 0)
			{
				cmd.WriteByte(2);		// Mode
			}
			else
			{
				cmd.WriteByte(1);		// Mode
			}

			cmd.WriteByte(step);	// Step

			cmd.WriteByte(6);		// Parameter

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

			return status;
		}
        
		// Command 189 with selector 1 returns a status record, but only byte 0 is kept here.
		// GetRecipeStatus sends the identical request and decodes the rest of the record.
		public virtual int GetActiveRecipe(ref byte recipe)
        {
			int status;
			AEBusCmdData cmd = new AEBusCmdData(189); // RECIPE_EXTENDED
			
			cmd.WriteByte(1);		// Get Active Recipe Status

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			recipe = cmd.ReceivedData[0];

			return status;
        }

		// Decodes the same command 189 reply as GetActiveRecipe into four fields: byte 0 recipe,
		// bytes 1 and 2 iteration as UInt16, byte 3 step and byte 4 flags. The reply must
		// therefore hold at least five bytes.
		public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // C# requires every out parameter to be assigned before any return, including the
            // early failure return, so all four are zeroed first. Callers see zeros after a failed
            // read.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            int status;
			AEBusCmdData cmd = new AEBusCmdData(189); // RECIPE_EXTENDED
			
			cmd.WriteByte(1);		// Get Active Recipe Status

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			activeRecipe = cmd.ReceivedData[0];
            // The iteration is the only multi-byte field. Reply bytes 0x05 0x00 at offsets 1 and 2
            // give iteration 5 on a little-endian host.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];

			return status;
        }
        
		// Command 190 takes module ID, block offset and a fixed third byte 3. On success it always
		// hands back a newly allocated 248-byte block.
		public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            int status;
            
			AEBusCmdData cmd = new AEBusCmdData(190);
            
			cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(3);

            status = Comm.Execute(cmd, true);
            if (status != 0)
                return status;

            // The size is fixed at 248 regardless of ReceivedDataLength. If ReceivedData has fewer
            // than 248 elements, Array.Copy throws ArgumentException, so that case surfaces as an
            // exception, not a status code.
            data = new byte[248];
            
			Array.Copy(cmd.ReceivedData, data, 248);
            
			return status;
        }

		// Command 192 with one data byte, 192. The first two reply bytes are decoded as an
		// unsigned 16-bit mode, and mode keeps its old value on failure.
		public virtual int GetLoopControlMode(ref UInt16 mode)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(192);

			cmd.WriteByte(192);
            
			status = Comm.Execute(cmd, true);
			if (status != 0)
                return status;

			mode = BitConverter.ToUInt16(cmd.ReceivedData,0);

			return status;
		}

		// Command 193 sends no data bytes. freq is zeroed first so the out rule holds on the
		// failure path, then read as UInt32 from bytes 0 to 3; for example 0xE8 0x03 0x00 0x00
		// gives 1000 on a little-endian host.
		public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            
			int status;
			AEBusCmdData cmd = new AEBusCmdData(193);		// PULSE_FREQ

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return status;
        }

		// Command 196 with no data bytes. The duty cycle is an unsigned 16-bit value from the
		// first two reply bytes and is reported as 0 when the exchange fails.
		public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            
			int status;
			AEBusCmdData cmd = new AEBusCmdData(196);		// PULSE_DUTY_CYCLE

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return status;
        }
        
		// Command 198 takes one selector byte naming which revision string to return. The getters
		// that follow use selectors 1, 4 to 11 and 13 to 18 and decode every reply the same way.
		public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(1);		// Motherboard FPGA Byte 0 

			status = Comm.Execute(cmd,true);
			if (status != 0)
				return status;

			// The whole reply, ReceivedDataLength bytes, is decoded with Encoding.Default, whose
			// code page depends on the runtime and operating system. Trim then removes only
			// leading and trailing white space; NUL characters are not white space and stay in the
			// string.
			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 4 on command 198, decoded as text exactly like the motherboard FPGA revision.
		public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(4);		// Coldfire Bootloader Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 5 on command 198. On failure revisionNum keeps whatever string the caller
		// passed in.
		public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(5);		// Coldfire FPGA Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 6 on command 198. The text comes from the full reply length, not a fixed width.
		public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(6);		// Comm Card App Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 7 on command 198, with the same Encoding.Default decoding and trimming.
		public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(7);		// Comm Card Bootloader Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 8 on command 198. The returned string is trimmed of surrounding white space.
		public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(8);		// Comm Card FPGA Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 9 on command 198, decoded as text over ReceivedDataLength bytes.
		public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
		{
			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(9);		// DC Main FPGA Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 10 on command 198, with the shared decode and trim steps.
		public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(10);		// DC Boost FPGA Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 11 on command 198. A non-zero status is returned untouched and leaves
		// revisionNum as passed.
		public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(11);		// DC Buck FPGA Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 13 on command 198. It is the first of the front panel and config file
		// selectors, 13 to 18.
		public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(13);		// Front Panel Application Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 14 on command 198, decoded like the front panel application revision.
		public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(14);		// Front Panel Bootloader Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 15 on command 198. The whole reply becomes the revision string.
		public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(15);		// Config File 1 Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 16 on command 198, with the same text decoding as the config file 1 revision.
		public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(16);		// Config File 2 Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();
			return status;
		}

		// Selector 17 on command 198. The string is trimmed before being returned.
		public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(17);		// ComCard Config File 1 Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();

			return status;
		}

		// Selector 18 on command 198 is the last selector in this group. Decoding and failure
		// handling match every other revision getter.
		public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
		{

			int status;
			AEBusCmdData cmd = new AEBusCmdData(198);		// VERSION

			cmd.WriteByte(18);		// ComCard Config File 2 Byte 0

			status = Comm.Execute(cmd, true);
			if (status != 0)
				return status;

			revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			revisionNum = revisionNum.Trim();

			return status;
		}
        

        #endregion

    }
}
