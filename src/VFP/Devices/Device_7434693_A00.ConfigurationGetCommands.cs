/*
 * Implements the read half of the generator's configuration interfaces as thin request/response
 * wrappers over the AE bus link held in Comm. Each method builds an AEBusCmdData with a command
 * byte and appends any selector or index arguments. It then runs the command through Comm.Execute
 * and, on a zero result, decodes fixed offsets of ReceivedData with BitConverter into its ref or
 * out parameters; a nonzero result is returned unchanged and nothing is decoded. Several commands
 * are shared by many methods and told apart only by their argument bytes, notably 0xac for pulsing
 * settings, 0xb5 for SPI ADC dumps, 0xb6 for measurement data and 0xbc for recipe fields. A few
 * getters also write the value into device properties (MaxPower, ReflectedPowerLimit,
 * MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), keeping the last successfully read value
 * on the device object.
 */
using System;
using System.Windows.Forms;

using AECommLibrary;
using System.Threading;

using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434693_A00 : AEDevice,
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
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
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

        VFP.Forms.Configuration.RTC.IRealTimeClock,

        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,

        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,

        VFP.Forms.Configuration.CEX.ICexControl,

        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,

        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,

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
        #region interface IExternalReadbackBias

		// Reads four fan values in one exchange using command 0xa3 with selector byte 0. The reply
		// holds four consecutive 16-bit values at offsets 0, 2, 4 and 6. Because the outputs are
		// ref, a failed Execute leaves all four as the caller passed them.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xa3);
			// The selector byte is the only difference from GetFanSpeedsRPM, which sends 2 on the
			// same command and decodes the same layout.
			cmd.WriteByte(0);

			// Any nonzero code from Execute is returned unchanged and ReceivedData is not read, so
			// callers must check the return value before trusting the outputs.
			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			// BitConverter uses the host byte order; on a little-endian PC, reply bytes E8 03 at
			// offset 0 give fan1 = 1000. A reply shorter than 8 bytes makes BitConverter throw
			// instead of returning an error code.
			fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
			return error;
		}

		// Same as GetFanSpeedsTachCounts except for selector 2. The reply is again four 16-bit
		// values, fan1 through fan4 in order, and a failure leaves the ref outputs unchanged.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xa3);
			cmd.WriteByte(2);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
			return error;
		}

		// Command 0xa8 takes no argument bytes, and the first two reply bytes are the whole
		// result.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xa8);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}


		#endregion


		#region interface IPowerLimits

		// Reads the limit with argumentless command 0xa9 and decodes one 16-bit value from offset
		// 0.
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xa9);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			// MaxPower is assigned only after a successful read, so a failed call keeps whatever
			// limit was cached before.
			limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.MaxPower = limit;          // Record locally that we have this data
			return error;
		}

        // Mirrors GetUserPowerLimit on command 0xaa, caching the result in ReflectedPowerLimit;
        // the cache is again updated only on success.
        public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xaa);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.ReflectedPowerLimit = limit;   // Record locally that we have this data
            return error;
		}

        // Uses command 0xab with selector 0, while GetMaxExternalFeedbackValue uses selector 1 on
        // the same command. Unlike the other limit reads, this variant writes no device property.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xab);
            cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}

		// Uses selector 1 on command 0xab and stores the decoded value in MaxExternalLimit.
		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xab);
			cmd.WriteByte(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Set only after a zero error code, so the property keeps its earlier value when the
            // read fails.
            MaxExternalLimit = value;
			return error;
		}
		#endregion


		#region interface IRFGeneratorsPulsing


        #region IPulsingMode

        // Command 0xac is shared by every pulsing read below, each choosing its setting with the
        // selector written after the command byte; this one uses selector 1. The mode is zeroed
        // first so the out parameter is assigned on the error path too, meaning a failed call
        // yields 0 rather than the caller's old value.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            PulseMasterSlaveMode = mode; // Store it so we don't get prompted....
			return error;
		}

		#endregion

		
		#region IPulsingOutput

		// Uses selector 2 on 0xac. onOff is the raw 16-bit reply value and is not narrowed to a
		// bool, so any nonzero value the device returns passes through as it is.
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
            onOff = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(2);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}
		#endregion

        #endregion

		#region IPulseSyncOutputDelay1

        // Selector 4 returns a 32-bit value, so four reply bytes are decoded with ToUInt32, unlike
        // the 16-bit mode reads around it.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(4);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // On a little-endian host, reply bytes 10 27 00 00 decode to a delay of 10000.
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }
		#endregion

		#region IPulsingMemoryMode

        // Uses selector 5. The out parameter is zeroed first, so a failed read reports mode 0.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(5);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}

		#endregion

		#region IPulseModulation

		// Uses selector 6, with the same 16-bit reply shape and zero-first rule as
		// GetPulseMemoryMode.
		public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(6);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}

		// Uses selector 7. enabled starts as false, so an error reports the pulse as disabled.
		public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(7);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			// ToBoolean reads only the first reply byte and treats any nonzero byte as true, so
			// 0x01 and 0xFF both give true.
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
			return error;
		}
		#endregion

		#region IPulsingMode
		// Uses selector 8. The decoded mode is also stored in PulseArcMode, but only when Execute
		// returns 0.
		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
            mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(8);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            PulseArcMode = mode;    // Store it so we don't get prompted....
			return error;
		}
		#endregion
        
		#region ISlaveDualPulsing

		// Uses selector 9 with a 32-bit reply. The state overload sends this same request for any
		// nonzero state.
		public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(9);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Picks selector 19 for state 0 and selector 9 for every other value, negatives included.
        // As a result, GetSlaveMaxOnTime(1, ref t) and GetSlaveMaxOnTime(ref t) send the same
        // request.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            if (state == 0)
            {
                cmd.WriteShort(19);
            }
            else
            {
                cmd.WriteShort(9);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

		#endregion

		#region IPulseSyncOutputDelay3

        // Uses selector 10 with a 16-bit reply and an out parameter that is zeroed before sending.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(10);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
        }

        // Uses selector 11 with a 32-bit reply. cycle is ref, so on error it keeps the caller's
        // value instead of being zeroed.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
            AEBusCmdData cmd = new AEBusCmdData(0xac);
			cmd.WriteShort(11);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return error;
		}

        // State 0 selects 13 and any other state selects 12, like the state handling in
        // GetSlaveMaxOnTime. The reply is a 32-bit value either way.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            if (state == 0)
            {
                cmd.WriteShort(13);
            }
            else
            {
                cmd.WriteUShort(12);
            }

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return error;
		}
		#endregion

		#region IPSyncExpectedParameters

        // Selectors 14 and 15 return the lower and upper pulsing frequency as 32-bit values.
        // Selectors 16 and 17 return the duty-cycle bounds as 16-bit values. Each of these getters
        // zeroes its out parameter first.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(14);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Uses selector 15, with the same shape as the minimum read; only the selector differs.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(15);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Uses selector 16. The duty-cycle bounds are decoded from two bytes, not four like the
        // frequency bounds.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(16);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Uses selector 17, with the same two-byte decode as the minimum duty cycle.
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(17);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }
        #endregion

		#region IPulseSyncOutputDelay1

		// Uses selector 18 with a 16-bit reply, decoded into a ref parameter that is left
		// unchanged on error.
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(18);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }
        #endregion

        #region IPulseMeasurementDelaysFreqMode
        // Selectors 20, 21 and 22 read the delays for outputs 0, 1 and 2. Each returns four bytes
        // and zeroes its out value before sending.
        public virtual int GetPulseSyncOutput0Delay(out uint delay)
        {
            delay = 0u;

            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(20);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Uses selector 21; only the selector differs from the output 0 read.
        public virtual int GetPulseSyncOutput1Delay(out uint delay)
        {
            delay = 0u;

            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(21);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Uses selector 22, the last of the three output delay reads.
        public virtual int GetPulseSyncOutput2Delay(out uint delay)
        {
            delay = 0u;

            AEBusCmdData cmd = new AEBusCmdData(0xac);
            cmd.WriteShort(22);

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }
        #endregion

		// Command 0xad takes no arguments and answers with one 16-bit value at offset 0.
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xad);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}

		#region interface IUserCardSetpointInput
		// Command 0xae carries two argument bytes, device first and then channel, and answers with
		// one 16-bit value. No range check is made, so any byte values are sent as they are.
		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xae);
			cmd.WriteByte(device);
			cmd.WriteByte(channel);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return error;
		}
		#endregion


		#region interface IUserCardDCBiasInput
		// Command 0xb4 with selector 0 returns a single byte, taken directly from ReceivedData[0]
		// with no BitConverter decoding.
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb4);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = cmd.ReceivedData[0];
			return error;
		}
		#endregion

		#region IMotherboardOnboardADC

		// Command 0xb5 with selector 0 returns a variable-length ADC dump. The method allocates a
		// new array and copies the reply into it, so the caller's old array is replaced, not
		// filled.
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb5);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			// The array length follows ReceivedDataLength, so no fixed size is assumed for the
			// dump, and a reply with no data gives a zero-length array.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return error;
		}
		#endregion

		#region IUserCardADC

		// Uses selector 2 on 0xb5; it is otherwise identical to the motherboard read, including
		// the new array on each call.
		public virtual int GetSPIUserCardADCData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb5);
			cmd.WriteByte(0x02);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return error;
		}


		#endregion

		#region IDCSectionADC2

		// Uses selector 3 on 0xb5, with the same copy-out pattern.
		public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb5);
			cmd.WriteByte(0x3);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return error;
		}
		#endregion

		#region IDCSectionADC1

		// Uses selector 4 on 0xb5, with the same copy-out pattern.
		public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb5);
			cmd.WriteByte(0x04);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return error;
		}

		#endregion

		#region IRFCBoardADCControl

		// Uses selector 5 on 0xb5. The five SPI getters differ only in this byte.
		public virtual int GetSPIRFCBoardADCData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb5);
			cmd.WriteByte(0x05);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return error;
		}
		#endregion


		#region IMeasurementData

		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb6);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			// The decode is signed: reply bytes FF FF FF FF at offset 0 give reflectedQ = -1, not
			// 4294967295.
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return error;
		}

		// Uses selector 1 on 0xb6, with the same 16-byte layout and field order as the uncorrected
		// read.
		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb6);
			cmd.WriteByte(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return error;
		}

		// Uses selector 2 on 0xb6. The outputs share the Q/I names and offsets of the voltage
		// reads.
		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb6);
			cmd.WriteByte(2);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return error;
		}
		#endregion

		#region interface IOutputLatchData
		// Command 0xb7 with selector 0 returns one raw byte from the start of the reply.
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb7);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = cmd.ReceivedData[0];
			return error;
		}
		#endregion

		#region interface ILEDPanel
		// Uses selector 1 on command 0xb7, the same command as GetUserCardOutputLatchData, and
		// again returns a single raw byte.
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xb7);
			cmd.WriteByte(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			data = cmd.ReceivedData[0];
			return error;
		}
		#endregion

		#region IRecipe

		// Command 0xbc always carries four bytes: the recipe number, a byte that is 0 for
		// recipe-wide fields and 1 for per-step fields, a step index, and a field index.
		// Recipe-wide reads send 0 as the step index. Here field 0 returns the step count as a
		// signed 32-bit value.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xbc);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			steps = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return error;
		}

		// Reads field 1 of the recipe-wide fields; GetRecipeNumIterations(3, ...) sends 3, 0, 0,
		// 1.
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xbc);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return error;
		}

		// Reads field 2 of the recipe-wide fields. The state comes back as a 32-bit int, not a
		// bool.
		public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xbc);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(2);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			outputState = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return error;
		}

		// Switches the second byte to 1 and passes the step index; field 0 is the step type. For
		// recipe 2, step 4, the request is 2, 1, 4, 0.
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xbc);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(0);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return error;
		}

		// Reads field 1 of the per-step fields; GetRecipeStepDuration(2, 4, ...) sends 2, 1, 4, 1
		// and decodes a signed 32-bit duration from offset 0. Neither recipe nor step is
		// range-checked here, so any byte value is sent as it is.
		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xbc);
			cmd.WriteByte(recipe);
			cmd.WriteByte(1);
			cmd.WriteByte(step);
			cmd.WriteByte(1);

			int error = Comm.Execute(cmd, true);
			if (error != 0)
			{
				return error;
			}

			duration = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return error;
		}
		#endregion

		
    }


}
