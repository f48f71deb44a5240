/*
 * Reads configuration, limits, pulsing parameters and raw measurement data from the generator, all
 * through one request/reply pattern. Every getter builds an AEBusCmdData for a one-byte command
 * code and appends selector bytes or shorts that pick a sub-query. It sends the request with
 * Comm.Execute and decodes cmd.ReceivedData with BitConverter at fixed offsets only when the
 * returned code is zero. A nonzero code is returned at once with nothing decoded, so ref outputs
 * keep the caller's value and out outputs keep the defaults set before the request. Three getters
 * also store their result in the members MaxPower, PulseMasterSlaveMode and PulseArcMode after a
 * successful reply, so other code reading those members sees the last value queried.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
	partial class Device_7436029_A00 : AEDevice,
		Forms.Main.Input.IPowerOnOff,
		Forms.Main.Input.IPhaseAngleMode,
		Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
		Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,
		Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
		Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
		Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,
		Forms.Main.Input.IRegulationModeMultiLevelPulsing,
		Forms.Main.Input.IRegulationMode,
		Forms.Main.Input.IControlMode,
		Forms.Main.Input.ISetpointPowerAndCurrentDLP,
		Forms.Main.Info.IUnitInfo,
		Forms.Main.Info.IGeneratorReadings,
		Forms.Main.Info.IFenneRo,
		Forms.Main.Info.IProcessStatus,
		Forms.Main.Info.IFaultsWarnings,
		Forms.Configuration.SerialPort.ISerialPort,
		Forms.Configuration.Network.INetwork,
		Forms.Configuration.Watchdog.IWatchdog,
		Forms.Configuration.Limits.IPowerLimitsScorpius,
		Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,
		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
		Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		Forms.Configuration.RTC.IRealTimeClock,
		Forms.Configuration.Recipe.IRecipe,
		Forms.Configuration.IEditRecipeDualPulsing,
		Forms.Configuration.IEditRecipe,
		Forms.Configuration.PIN.IPINReadOnly,
		Forms.Configuration.ArcManagement.IArcConfiguration,
		Forms.Configuration.ArcManagement.IArcStatus,
		Forms.Configuration.IMD.IIMDControl,
		Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
		Forms.Configuration.SpecialAlgorithms.ILowRealImpedanceCurrent,
		Forms.Configuration.SpecialAlgorithms.IRFOnDelay,
		Forms.Configuration.SpecialAlgorithms.INoPlasmaMonitoringConfiguration,
		Forms.Configuration.Pulsing.IPulsingMode,
		Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
		Forms.Configuration.Pulsing.IPulsingParameters,
		Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
		Forms.Configuration.Pulsing.ISlaveDualPulsing,
		Forms.Configuration.Pulsing.IPulsingOutput,
		Forms.Configuration.Pulsing.IPulsingRamp,
		Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
		Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
		Forms.Configuration.Pulsing.IPulseSyncSignals,
		Forms.Configuration.Pulsing.IPulseMeasurementDelays,
		Forms.Configuration.Pulsing.IPulsingCapabilities,
		Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
		Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
		Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
		Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
		Forms.Configuration.Pulsing.IPulseModulation,
		Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasic,
		Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
		Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
		Forms.Configuration.Frequency.IIgnitionMode,
		Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyStep,
		Forms.Configuration.Frequency.IFrequencyStepGain,
		Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
		Forms.Configuration.Frequency.IFrequencyTuningMode,
		Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
		Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencySkip,
		Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
		Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
		Forms.Configuration.UserCard.IUserReadbackFilterConfig,
		Forms.Configuration.UserCard.IUserCardLowScale,
		Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
		Forms.Configuration.General.ISetpointChangeMaskTime,
		Forms.Configuration.General.IUnlockedFaultLatchState,
		Forms.Configuration.ConfigFile.IDeviceConfig,
		Forms.Configuration.SyncTech.ISyncTech,
		Forms.Configuration.General.ISleepMode,
		Forms.SmithChart.ISmithChart,
		Forms.Logging.ILogging,
		Forms.Monitor.IMonitor,
		Forms.Statistics.IStatisticsDisplay,
		Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
		Forms.FastDAQ.IFastDAQDebugPhaseChannel,
		Forms.FastDAQ.IFastDAQDebug,
		Forms.FastDAQ.IFastDAQ,
		Forms.FastDAQ.IFastDAQPhaseChannel,
		Forms.Technical.PIN.ITemporaryPINEdit,
		Forms.Technical.PIN.IPINEdit,
		Forms.Technical.ControlLoop.ILoopOperation,
		Forms.Technical.ControlLoop.IDACSlider,
		Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		Forms.Technical.SPIBusADCData.IMainBoostADC,
		Forms.Technical.SPIBusADCData.IBuckADC,
		Forms.Technical.Measurement.IMeasurementData,
		Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,
		Forms.Technical.Measurement.IPhaseAngleFET,
		Forms.Technical.Measurement.IActualMeasurementDelay,
		Forms.Technical.UserCard.IUserCardBase,
		Forms.Technical.UserCard.IInputLatchData,
		Forms.Technical.UserCard.IOutputLatchData,
		Forms.Technical.Thermistor.IColdplateRFDCThermistor,
		Forms.Technical.DMA.IRegisterEditor32BitDLP,
		Forms.Technical.DMA.IZynqRegisterSection,
		Forms.Technical.DMA.IDCSectionFPGA,
		Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
		Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		Forms.Technical.Fan.IFanOperation4,
		Forms.Technical.Fan.IFanSpeed4SingleCommand,
		Forms.Technical.LEDPanel.ILEDPanel,
		Forms.Technical.DCSection.IACLine3Phase,
		Forms.Technical.DCSection.IDCVoltageCurrent,
		Forms.Technical.CEX.IPhaseOffsetCalibration,
		Forms.Technical.DCFaultLog.IDCFaultLog,
		Forms.EEPROM.IEEPROMDigitalSignature,
		Forms.EEPROM.IEEPROM,
		Forms.SweepLog.ISweepLog,
		Forms.ResetStatistics.IResetStatistics,
		Forms.DataLogging.IDataLogging,
		Forms.DataLogging.IInternalLogging,
		Forms.DataLogging.ILoggingEvent,
		Forms.DataLogging.ICommunicationLogging,
		Forms.ConfigFileEditor.IConfigFile,
		Forms.EasyButton.IEasyButtonConfigFile,
		Forms.EasyButton.IEasyButton,
		Forms.AutoRun.IAutoRunDualPulsing,
		Forms.AutoRun.IAutoRun,
		Forms.Configuration.Test.IChamberTest,
		Forms.Configuration.Test.IChamberTestEngineering
	{
		/// <summary>Queries the maximum supported frequency.</summary>
		public virtual int GetMaxFrequency(ref uint frequency)
		{
			// Command 0xA1 with selector 2 asks for the upper bound. GetMinFrequency sends the
			// same command with selector 3, so the selector byte alone decides which bound comes
			// back.
			AEBusCmdData cmd = new AEBusCmdData(0xA1);
			cmd.WriteByte(2);
			// A nonzero code is passed up unchanged, and frequency is a ref parameter, so on
			// failure it keeps whatever the caller passed in.
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			else
			{
				// Reads the first four reply bytes as an unsigned 32-bit value in the host's byte
				// order. If the reply holds fewer than four bytes, BitConverter throws rather than
				// returning an error code.
				frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return err;
		}

		/// <summary>Queries the minimum supported frequency.</summary>
		public virtual int GetMinFrequency(ref uint frequency)
		{
			// Selector 3 on command 0xA1 selects the lower bound; apart from this byte the request
			// matches GetMaxFrequency.
			AEBusCmdData cmd = new AEBusCmdData(0xA1);
			cmd.WriteByte(3);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			else
			{
				// Same decoding as the maximum: a 32-bit value at offset 0, written only after a
				// zero return code.
				frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return err;
		}

		/// <summary>Queries the current process status.</summary>
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			// The four-byte buffer is allocated before the request, so the caller gets a non-null,
			// zero-filled array even when Execute fails.
			processStatus = new byte[4];
			// Command 0xA2 carries no selector bytes, and the whole status is taken from the start
			// of the reply.
			AEBusCmdData cmd = new AEBusCmdData(0xA2);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Copies exactly four bytes and ignores any further reply bytes. A reply shorter than
			// four bytes makes Array.Copy throw.
			Array.Copy(cmd.ReceivedData, processStatus, 4);
			return err;
		}

		/// <summary>Queries fan speeds as raw tachometer counts.</summary>
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			// Selector 0 on command 0xA3 returns raw tachometer counts. GetFanSpeedsRPM sends
			// selector 2 and decodes the same reply layout.
			AEBusCmdData cmd = new AEBusCmdData(0xA3);
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// The reply holds four consecutive 16-bit values, with fan1 through fan4 at byte
			// offsets 0, 2, 4 and 6, so at least eight bytes are needed.
			fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
			return err;
		}

		/// <summary>Queries fan speeds as RPM.</summary>
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			// Selector 2 on command 0xA3 gives RPM values in the same four-slot layout as the
			// tachometer query.
			AEBusCmdData cmd = new AEBusCmdData(0xA3);
			cmd.WriteByte(2);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// Same offsets 0, 2, 4 and 6 as GetFanSpeedsTachCounts. Only the selector byte differs
			// between the two methods.
			fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
			return err;
		}

		/// <summary>Queries the active setpoint and regulation mode for the given state.</summary>
		public virtual int GetActiveSetpointAndRegMode(int state, out uint setpoint, out byte regMode)
		{
			// Both outputs are zeroed first so they have a defined value when the request fails.
			setpoint = 0;
			regMode = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xA4);
			// State 0 maps to selector 0x03 and every other state maps to 0x02. For example, state
			// 0 sends 0x03, while state 1, state 2 or a negative state all send 0x02, so only two
			// distinct queries exist.
			cmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// The setpoint is the 32-bit value at offset 0 and the regulation mode is the single
			// byte at offset 4, so the reply must hold at least five bytes.
			setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			regMode = cmd.ReceivedData[4];
			return err;
		}

		/// <summary>Queries the power setpoint for the given state.</summary>
		public virtual int GetPowerSetpoint(int state, out uint setpoint)
		{
			setpoint = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xA4);
			// Uses the same state-to-selector mapping as GetActiveSetpointAndRegMode. The byte 2
			// that follows narrows the query to the power setpoint, while GetCurrentSetpoint sends
			// 3 in that position.
			cmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
			cmd.WriteByte(2);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// Only the 32-bit setpoint at offset 0 is read. No regulation mode byte is decoded
			// here.
			setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the current setpoint for the given state.</summary>
		public virtual int GetCurrentSetpoint(int state, out uint setpoint)
		{
			setpoint = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xA4);
			// State 0 again sends 0x03 and any other state sends 0x02, so, for example, states 1
			// and 5 give identical requests.
			cmd.WriteByte(state == 0 ? (byte)0x03 : (byte)0x02);
			// The second byte, 3, selects the current setpoint instead of the power setpoint.
			cmd.WriteByte(3);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			else
			{
				// Decoded as an unsigned 32-bit value at offset 0, the same width as the power
				// setpoint.
				setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			}
			return err;
		}

		/// <summary>Queries the user power limit.</summary>
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			// Command 0xA9 takes no argument and returns the limit as a 16-bit value at offset 0.
			AEBusCmdData cmd = new AEBusCmdData(0xA9);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			else
			{
				limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				// The limit is cached in MaxPower only after a successful reply, so a failed query
				// leaves the earlier cached value in place.
				MaxPower = limit;
			}
			return err;
		}

		/// <summary>Queries the user reflected power limit.</summary>
		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			// Command 0xAA is laid out like 0xA9 but updates no member, only the ref output.
			AEBusCmdData cmd = new AEBusCmdData(0xAA);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			else
			{
				limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			}
			return err;
		}

		/// <summary>Queries the pulse master/slave mode.</summary>
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			mode = 0;
			// Command 0xAC is the pulsing-parameter query, and the 16-bit index written next picks
			// the parameter. This class uses indices 1, 2 and 4 through 27.
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			cmd.WriteShort(1);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// PulseMasterSlaveMode is updated only on success, after the out value has been
			// decoded.
			PulseMasterSlaveMode = mode;
			return err;
		}

		/// <summary>Queries pulse sync output state.</summary>
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 2 returns the sync output state as a 16-bit value rather than a boolean.
			cmd.WriteShort(2);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse sync input delay.</summary>
		public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 4 returns a 32-bit delay, wider than the 16-bit mode values that indices 1, 2,
			// 5 and 6 return.
			cmd.WriteShort(4);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse memory mode state.</summary>
		public virtual int GetPulseMemoryMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 5 returns the memory mode as a 16-bit value at offset 0.
			cmd.WriteShort(5);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse explicit on/off enable mode.</summary>
		public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 6 returns the explicit enable mode as a 16-bit value at offset 0.
			cmd.WriteShort(6);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries generator pulsing enable state.</summary>
		public virtual int GetPulseEnabled(out bool enabled)
		{
			// Starts at false so a failed request reports pulsing as disabled.
			enabled = false;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			cmd.WriteShort(7);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// BitConverter.ToBoolean reads only the byte at offset 0: any nonzero byte gives true
			// and zero gives false.
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse arc management mode.</summary>
		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			cmd.WriteShort(8);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// PulseArcMode is cached only after a successful reply, as with the other two cached
			// members.
			PulseArcMode = mode;
			return err;
		}

		/// <summary>Queries the slave max ON time (index 9).</summary>
		public virtual int GetSlaveMaxOnTime(ref uint time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 9 is also what the state overload below sends for any nonzero state.
			cmd.WriteShort(9);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries slave max ON time, or state 0 max ON time when state is 0.</summary>
		public virtual int GetSlaveMaxOnTime(int state, ref uint time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);

			// State 0 selects index 19, the same query GetState0MaxOnTime sends. Any other state,
			// for example 1, selects index 9 like the parameterless overload, so the overloads can
			// return the same value.
			if (state == 0)
			{
				cmd.WriteShort(19);
			}
			else
			{
				cmd.WriteShort(9);
			}
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Either index yields a 32-bit time at offset 0, so one decode line serves both
			// branches.
			time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse sync output mode.</summary>
		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 10 returns the sync output mode as a 16-bit value.
			cmd.WriteShort(10);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse slave duty cycle.</summary>
		public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 11 returns the slave duty cycle as a 32-bit value, unlike the 16-bit
			// duty-cycle bounds at indices 16 and 17.
			cmd.WriteShort(11);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries pulse sync delay for the given state.</summary>
		public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// State 0 selects index 13 and every other state selects index 12, so a state of 1 or
			// 2 reads the same delay.
			if (state == 0)
			{
				cmd.WriteShort(13);
			}
			else
			{
				cmd.WriteUShort(12);
			}
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Both indices return a 32-bit delay at offset 0.
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the minimum pulsing frequency.</summary>
		public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Indices 14 and 15 return the pulsing frequency bounds as 32-bit values, while
			// indices 16 and 17 return the duty-cycle bounds as 16-bit values. Decoding with the
			// wrong width would misread the reply.
			cmd.WriteShort(14);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the maximum pulsing frequency.</summary>
		public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 15 is the upper frequency bound, decoded like index 14.
			cmd.WriteShort(15);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the minimum pulse duty cycle.</summary>
		public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 16 is the lower duty-cycle bound, read as a 16-bit value.
			cmd.WriteShort(16);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the maximum pulse duty cycle.</summary>
		public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 17 is the upper duty-cycle bound, decoded like index 16.
			cmd.WriteShort(17);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync input fault timeout.</summary>
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 18 returns the timeout as a 16-bit value. Because it is a ref parameter, the
			// caller's value is unchanged on failure.
			cmd.WriteShort(18);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the state 0 maximum ON time.</summary>
		public virtual int GetState0MaxOnTime(out uint time)
		{
			time = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 19 is the same query the state overload of GetSlaveMaxOnTime sends for state
			// 0.
			cmd.WriteShort(19);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync output 0 delay.</summary>
		public virtual int GetPulseSyncOutput0Delay(out uint delay)
		{
			delay = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Indices 20, 21 and 22 return the delays for sync outputs 0, 1 and 2 in order, each
			// as a 32-bit value at offset 0.
			cmd.WriteShort(20);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync output 1 delay.</summary>
		public virtual int GetPulseSyncOutput1Delay(out uint delay)
		{
			delay = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 21 follows index 20 for the next sync output, with the same 32-bit layout.
			cmd.WriteShort(21);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync output 2 delay.</summary>
		public virtual int GetPulseSyncOutput2Delay(out uint delay)
		{
			delay = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 22 is the last of the three delay indices.
			cmd.WriteShort(22);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync 0 output signal source.</summary>
		public virtual int GetPulseSync0OutSignalSource(out ushort source)
		{
			source = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Indices 23, 24 and 25 select the signal sources for sync outputs 0, 1 and 2, each
			// read as a 16-bit value.
			cmd.WriteShort(23);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync 1 output signal source.</summary>
		public virtual int GetPulseSync1OutSignalSource(out ushort source)
		{
			source = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 24 is the source of sync output 1, laid out like index 23.
			cmd.WriteShort(24);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync 2 output signal source.</summary>
		public virtual int GetPulseSync2OutSignalSource(out ushort source)
		{
			source = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 25 is the source of sync output 2, the last of the three source indices.
			cmd.WriteShort(25);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync output IPC.</summary>
		public virtual int GetPulseSyncOutIPC(out ushort source)
		{
			source = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 26 returns a 16-bit value into an out parameter that shares the name source
			// with the getters around it.
			cmd.WriteShort(26);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries the pulse sync input signal source.</summary>
		public virtual int GetPulseSyncInSignalSource(out ushort source)
		{
			source = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xAC);
			// Index 27 is the highest 0xAC index used here and returns the input source as a
			// 16-bit value.
			cmd.WriteShort(27);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			source = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries power dissipation.</summary>
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
			// Command 0xAD takes no selector and returns a 16-bit value at offset 0.
			AEBusCmdData cmd = new AEBusCmdData(0xAD);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries DAC state for a given device/channel pair.</summary>
		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			// Command 0xAE addresses one DAC channel with the device byte followed by the channel
			// byte, and the bytes go out in the order they are written.
			AEBusCmdData cmd = new AEBusCmdData(0xAE);
			cmd.WriteByte(device);
			cmd.WriteByte(channel);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries user card digital input latch data.</summary>
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xB4);
			// Command 0xB4 with selector 0 is sent, and only the first reply byte is kept.
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			data = cmd.ReceivedData[0];
			return err;
		}

		/// <summary>Queries SPI motherboard on-board ADC data.</summary>
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			// Command 0xB5 returns a variable-length block. Selectors 0, 1 and 3 pick the
			// motherboard, main boost and buck data in the three getters here.
			AEBusCmdData cmd = new AEBusCmdData(0xB5);
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// The output is replaced by a new array sized to ReceivedDataLength, so the caller's
			// original array is never written to. A zero-length reply gives an empty array rather
			// than null.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return err;
		}

		/// <summary>Queries SPI main boost ADC data.</summary>
		public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xB5);
			cmd.WriteByte(1);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Selector 1 on 0xB5 gives the main boost block, copied the same way into a freshly
			// sized array.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return err;
		}

		/// <summary>Queries SPI buck ADC data.</summary>
		public virtual int GetSPIBuckADCData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xB5);
			cmd.WriteByte(3);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Selector 3 on 0xB5 gives the buck block. On failure the ref array still points at
			// whatever the caller passed.
			data = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, data, data.Length);
			return err;
		}

		/// <summary>Queries uncorrected voltage measurement data (Q/I).</summary>
		public virtual int GetUncorrectedVoltageMeasurementData(
			ref int reflectedQ, ref int reflectedI,
			ref int forwardQ, ref int forwardI)
		{
			// Command 0xB6 with selector 0 returns uncorrected voltage data. Selectors 1 and 2 in
			// the next two getters return corrected voltage and corrected power in the same
			// layout.
			AEBusCmdData cmd = new AEBusCmdData(0xB6);
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Four signed 32-bit values sit at offsets 0, 4, 8 and 12 in the order reflected Q,
			// reflected I, forward Q, forward I, so the reply must hold sixteen bytes.
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return err;
		}

		/// <summary>Queries corrected voltage measurement data (Q/I).</summary>
		public virtual int GetCorrectedVoltageMeasurementData(
			ref int reflectedQ, ref int reflectedI,
			ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xB6);
			cmd.WriteByte(1);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return err;
		}

		/// <summary>Queries corrected power measurement data (Q/I).</summary>
		public virtual int GetCorrectedPowerMeasurementData(
			ref int reflectedQ, ref int reflectedI,
			ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xB6);
			cmd.WriteByte(2);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			// Same offsets again; only the selector byte 2 distinguishes the power data from the
			// voltage data.
			reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
			return err;
		}

		/// <summary>Queries user card digital output latch data.</summary>
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			// Command 0xB7 with selector 0 reads the user card output latch, and selector 1 in the
			// next getter reads the LED panel latch. Each result is one byte.
			AEBusCmdData cmd = new AEBusCmdData(0xB7);
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			data = cmd.ReceivedData[0];
			return err;
		}

		/// <summary>Queries LED panel output latch state.</summary>
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			// Selector 1 on 0xB7, with only the first reply byte kept.
			AEBusCmdData cmd = new AEBusCmdData(0xB7);
			cmd.WriteByte(1);
			int err = Comm.Execute(cmd, true);
			if (err != 0)
			{
				return err;
			}
			data = cmd.ReceivedData[0];
			return err;
		}

		/// <summary>Queries recipe number of steps.</summary>
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			// Command 0xBC takes four bytes: the recipe number, two zero bytes, and a final
			// selector where 0 asks for the step count and 1 asks for the iteration count.
			AEBusCmdData cmd = new AEBusCmdData(0xBC);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// The count is decoded as a signed 32-bit value at offset 0.
			steps = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return err;
		}

		/// <summary>Queries recipe number of iterations.</summary>
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xBC);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			// The request matches GetRecipeNumSteps except that the last byte is 1. For example,
			// recipe 5 sends the bytes 5, 0, 0, 1.
			cmd.WriteByte(1);
			int err = Comm.Execute(cmd, true);
			if (err != 0) return err;
			// Decoded like the step count: a signed 32-bit value at offset 0, written only on a
			// zero return code.
			iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);
			return err;
		}
	}
}
