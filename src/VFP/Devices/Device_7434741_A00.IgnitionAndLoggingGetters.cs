/*
 * Reads ignition, tuning-delay, internal logging, fault log, pulsing ramp, tuning time,
 * configuration checksum and RF bias DAC settings from the device. Each getter builds an
 * AEBusCmdData for command 248 with its own sub-command, sometimes appends a ushort selector, and
 * sends it through Comm.Execute. A nonzero result is returned at once. A zero result means fields
 * are decoded from ReceivedData at fixed byte offsets with BitConverter, in the host byte order it
 * uses. The two log readers page through a multi-packet reply, join the payloads after a 6-byte
 * header, and then cut the buffer into entries. The getters share only Comm, and none of them
 * needs another to have run first.
 */
using System;
using System.Collections.Generic;

namespace VFP.Devices
{ 
	partial class Device_7434741_A00 : AEDevice, 
		Forms.Main.Input.IPowerOnOff, 
		Forms.Main.Input.IControlMode,
		Forms.Main.Input.IRegulationModeMultiLevelPulsing,
		Forms.Main.Input.IRegulationMode,
		Forms.Main.Input.ISetpointDualLevelPulsing,
		Forms.Main.Input.ISetpoint,
		Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
		Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
		Forms.Main.Readout.IExternalReadbackBias,
		Forms.Main.Info.IUnitInfo,
		Forms.Main.Info.IFenneRo,
		Forms.Main.Info.IProcessStatus,
		Forms.Main.Info.IGeneratorReadings,
		Forms.Main.Info.IFaultsWarnings,
		Forms.Main.IBasicViewDualPulsing,
		Forms.Main.IBasicViewStandard,
		Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyBasic,
		Forms.Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
		Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
		Forms.Configuration.Frequency.IIgnitionMode,
		Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyStep,
		Forms.Configuration.Frequency.IFrequencyStepGain,
		Forms.Configuration.Frequency.ISweepAutoFrequency,
		Forms.Configuration.Frequency.IFrequencySkip,
		Forms.Configuration.Frequency.IFrequencyTuningMode,
		Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
		Forms.Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
		Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
		Forms.Configuration.Frequency.IFastIgnitionTuning,
		Forms.Configuration.Frequency.IFastIgnition,
		Forms.Configuration.Frequency.ITuningDelayEvent,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
		Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
		Forms.Configuration.Pulsing.IPulsingMode,
		Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
		Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
		Forms.Configuration.Pulsing.ISlaveDualPulsing,
		Forms.Configuration.Pulsing.IPulsingOutput,
		Forms.Configuration.Pulsing.IPulsingRamp,
		Forms.Configuration.Pulsing.IPulseMeasurementDelays,
		Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
		Forms.Configuration.Pulsing.IPulsingCapabilities,
		Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
		Forms.Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
		Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
		Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
		Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
		Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
		Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
		Forms.Configuration.Limits.IPowerLimits,
		Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
		Forms.Configuration.SetpointRamping.IRampingMemoryMode ,
		Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
		Forms.Configuration.ArcManagement.IArcConfiguration,
		Forms.Configuration.ArcManagement.IArcStatus,
		Forms.Configuration.SerialPort.ISerialPort,
		Forms.Configuration.Network.INetwork,
		Forms.Configuration.ConfigFile.IDeviceConfig,
		Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
		Forms.Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
		Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
		Forms.Configuration.IEditRecipeDualPulsing,
		Forms.Configuration.IEditRecipe,
		Forms.Configuration.Recipe.IRecipeOperation,
		Forms.Configuration.UserCard.IUserReadbackFilterConfig,
		Forms.Configuration.UserCard.IUserCardLowScale,
		Forms.Configuration.UserCard.IUserCardConfiguration,
		Forms.Configuration.CEX.ICexControl,
		Forms.Configuration.RTC.IRealTimeClock,
		Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
		Forms.Configuration.AutoStability.IAutoStabilityExtended,
		Forms.Configuration.AutoStability.IAutoStability,
		Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
		Forms.Configuration.Watchdog.IWatchdog,
		Forms.Configuration.IMD.IIMDControl,
		Forms.Configuration.PIN.IPINReadOnly,
		Forms.Technical.PIN.IPINEdit,
		Forms.Technical.PIN.ITemporaryPINEdit,
		Forms.Technical.PIN.IExtendedTemporaryPINEdit,
		Forms.Technical.PIN.IExtendedPINEdit,
		Forms.Configuration.PIN.IExtendedPINReadOnly,
		Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		Forms.Technical.Fan.IFanOperation4,
		Forms.Technical.Fan.IFanSpeed4SingleCommand,
		Forms.Technical.Fan.IFanSmokeDetector2,
		Forms.Technical.LEDPanel.ILEDPanel,
		Forms.Technical.DCSection.IACLine3Phase,
		Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
		Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
		Forms.Technical.CEX.IPhaseOffsetCalibration,
		Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
		Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
		Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
		Forms.Technical.ControlLoop.IDACSlider,
		Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		Forms.Technical.SPIBusADCData.IUserCardADC,
		Forms.Technical.SPIBusADCData.IDCSectionADC2,
		Forms.Technical.SPIBusADCData.IDCSectionADC1,
		Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
		Forms.Technical.Measurement.IMeasurementData,
		Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
		Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		Forms.Technical.DMA.IRegisterEditorDualPulsing,
		Forms.Technical.DMA.IDCSectionFPGA,
		Forms.Configuration.ControlLoopGain.IControlLoopGainZenteno,
		Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
		Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
		Forms.Technical.Thermistor.IAirFlowCFM,
		Forms.Technical.Thermistor.IThermistorDeltaTemperature,
		Forms.Technical.Thermistor.IThermistorResistanceCorrection,
		Forms.Technical.UserCard.IUserCardBase,
		Forms.Technical.UserCard.IOutputLatchData,
		Forms.Technical.UserCard.IInputLatchData,
		Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
		Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
		Forms.Technical.UserCard.IForwardPowerDAC,
		Forms.Technical.UserCard.IReflectedPowerDAC,
		Forms.Technical.UserCard.IDeliveredPowerDAC,
		Forms.EEPROM.IEEPROMDigitalSignature,
		Forms.EEPROM.IEEPROM,
		Forms.Logging.ILogging,
		Forms.SmithChart.ISmithChart,
		Forms.Statistics.IStatisticsDisplay,
		Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
		Forms.Monitor.IMonitor,
		Forms.DataLogging.IDataLogging,
		Forms.DataLogging.IInternalLoggingWithStatus,
		Forms.DataLogging.IInternalLogging,
		Forms.DataLogging.ILoggingEvent,
		Forms.DataLogging.ICommunicationLogging,
		Forms.DataLogging.ICustomerInternalDataLogging,
		Forms.SweepLog.ISweepLogWithPSync,
		Forms.SweepLog.ISweepLog,
		Forms.TuningLog.ITuningLog,
		Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
		Forms.FastDAQ.IFastDAQThresholdTriggers,
		Forms.FastDAQ.IFastDAQ,
		Forms.ResetStatistics.IResetStatistics,
		Forms.AutoRun.IAutoRun,
		Forms.ConfigFileEditor.IConfigFile,
		Forms.EasyButton.IEasyButtonConfigFile,
		Forms.EasyButton.IEasyButton
	{
		// Reads one ignition parameter set; the reply must hold at least 12 bytes, laid out as two
		// ushorts at offsets 0 and 2 and two uints at offsets 4 and 8.
		public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 111;
			// Only the values 0 and 1 are sent: any nonzero state, negative ones included,
			// collapses to 1, so state 2 asks for set 1.
			if (state == 0)
			{
				data.WriteShort(0);
			}
			else
			{
				data.WriteShort(1);
			}
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				// On failure the ref outputs keep the values the caller passed in.
				return result;
			}

			stepDirection = BitConverter.ToUInt16(data.ReceivedData, 0);
			detectionThreshold = BitConverter.ToUInt16(data.ReceivedData, 2);
			stepSize = BitConverter.ToUInt32(data.ReceivedData, 4);
			startFrequency = BitConverter.ToUInt32(data.ReceivedData, 8);

			return result;
		}

		public virtual int GetTuningDelayMode(ref ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 112;

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}

		// Reply layout is ushort at 0, ushort at 2, uint at 4, so at least 8 bytes.
		public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
		{
			// Unlike the ignition getter, state is sent as is, truncated to 16 bits: 65536 becomes
			// 0 and -1 becomes 65535.
			ushort delayState = (ushort)state;

			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 116;
			data.WriteUShort(delayState);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			workingState = BitConverter.ToUInt16(data.ReceivedData, 0);
			eventType = BitConverter.ToUInt16(data.ReceivedData, 2);
			eventValue = BitConverter.ToUInt32(data.ReceivedData, 4);

			return result;
		}

		public virtual int GetInternalLoggingCaptureMode(ref uint mode)
		{
			// Delegates to the customer variant, so both names issue the same sub-command 120
			// request with selector 0.
			return GetInternalDataLoggingCaptureModeCustomer(ref mode);
		}

		public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			// Sub-command 120 serves several logging queries, and the ushort selector written next
			// picks the value: 0 for capture mode, 1 for time base, 10 for status.
			data.SubCommand = 120;
			data.WriteUShort(0);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt32(data.ReceivedData, 0);

			return result;
		}

		public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 120;
			data.WriteUShort(1);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			timeBase = BitConverter.ToUInt32(data.ReceivedData, 0);

			return result;
		}

		public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 120;
			data.WriteUShort(10);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			// Only the first reply byte is read, with bits 0 to 3 mapped to the four flags; for
			// example status 0x0B sets enabled, armed and dataAvailable and leaves triggered
			// false.
			byte status = data.ReceivedData[0];
			enabled = ((status & 0x1) == 0x1);
			armed = ((status & 0x2) == 0x2);
			triggered = ((status & 0x4) == 0x4);
			dataAvailable = ((status & 0x8) == 0x8);

			return result;
		}

		public virtual int GetInternalDataLogContentsCustomer(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
		{
			ushort packet = 0;
			ushort count = 0;

			// Cleared before any request, so a failure partway through returns the error with an
			// empty list and drops the bytes gathered so far.
			logEntries.Clear();

			List<byte> logData = new List<byte>();

			// Packet 0 is always fetched. Bytes 2-3 of each reply give the last packet index and
			// are re-read every pass, so a count of 2 fetches packets 0, 1 and 2.
			do
			{
				AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
				data.SubCommand = 121;
				data.WriteUShort(0);
				data.WriteUShort(packet);
				int result = Comm.Execute(data, true);
				if (result != 0)
				{
					return result;
				}

				count = BitConverter.ToUInt16(data.ReceivedData, 2);

				// Bytes 0 to 5 of each reply are a header; only the bytes from offset 6 on are
				// appended to the shared buffer.
				for (int i = 6; i < data.ReceivedDataLength; i++)
				{
					logData.Add(data.ReceivedData[i]);
				}

				packet++;
			} while (packet <= count);

			int start = 0;
			int end = 0;

			logEntries.Clear();

			// Splits the buffer at 0xFF bytes, searching from start + 1 so that the delimiter at
			// start stays at the head of its entry. For example [FF a b FF c] yields (0,3) then
			// (3,2). An empty buffer yields no entries.
			while (logData.Count > 0)
			{
				end = logData.IndexOf(0xff, start + 1);
				// The search starts at index 1 or later, so a found index is always positive and
				// -1 is the only other case; it marks the final entry, which runs to the end of
				// the buffer.
				if (end > 0)
				{
					logEntries.Add(new Forms.DataLogging.DataLogEntry(logData, start, end - start));
				}
				else
				{
					logEntries.Add(new Forms.DataLogging.DataLogEntry(logData, start, logData.Count - start));
					break;
				}

				start = end;
			}

			// Returns 0 here because every packet request has already succeeded.
			return 0;
		}

		// Uses the same paging scheme as the data log reader, with sub-command 122, but cuts the
		// payload into fixed 14-byte fault records instead of splitting on a delimiter.
		public virtual int GetFaultLogContents(ref List<VFP.Forms.DataLogging.FaultLogEntry> logEntries)
		{
			ushort packet = 0;
			ushort count = 0;

			logEntries.Clear();

			List<byte> logData = new List<byte>();

			do
			{
				AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
				data.SubCommand = 122;
				data.WriteUShort(0);
				data.WriteUShort(packet);
				int result = Comm.Execute(data, true);
				if (result != 0)
				{
					return result;
				}

				count = BitConverter.ToUInt16(data.ReceivedData, 2);

				for (int i = 6; i < data.ReceivedDataLength; i++)
				{
					logData.Add(data.ReceivedData[i]);
				}

				packet++;
			} while (packet <= count);

			int start = 0;

			logEntries.Clear();

			while (true)
			{
				// Stops once fewer than 14 bytes remain, so a trailing partial record is dropped;
				// with 30 bytes, records start at 0 and 14, and start 28 ends the loop.
				if (start > logData.Count - 14)
				{
					break;
				}
				
				// A record whose constructor throws is skipped silently, and parsing continues at
				// the next 14-byte boundary, so one bad record does not lose the rest.
				try
				{
					Forms.DataLogging.FaultLogEntry entry = new Forms.DataLogging.FaultLogEntry(logData, start);
					logEntries.Add(entry);
				}
				catch
				{ }

				start += 14;
			}

			return 0;
		}

		public virtual int GetPulsingRampTime(ref ushort time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			// No selector is sent; the time is the first two reply bytes.
			data.SubCommand = 126;

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			time = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}

		public virtual int GetFrequencyTuningMaxTime(int state, ref uint time)
		{

			// Zeroed before the request, so unlike the other getters a failed call hands the
			// caller 0 rather than its prior value.
			time = 0;

			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 165;
			// As with the ignition parameters, state is collapsed to 0 or 1 before sending.
			data.WriteUShort((ushort)(state == 0 ? 0 : 1));

			int result = Comm.Execute(data, true);
			if(result != 0)
				return result;

			time = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}

		public virtual int GetConfigCheckSum(ref byte[] checkSum)
		{
			// checkSum must be non-null because its Length is read. A buffer of any length other
			// than 16 is replaced by a new 16-byte array, which reaches the caller through ref
			// even if the request then fails.
			if (checkSum.Length != 16)
			{
				checkSum = new byte[16];
			}

			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			data.SubCommand = 227;
			data.WriteUShort(0);

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			// Copies exactly ReceivedDataLength bytes. A reply longer than 16 bytes makes
			// Array.Copy throw, and a shorter one leaves the rest of the buffer as it was.
			Array.Copy(data.ReceivedData, checkSum, data.ReceivedDataLength);
			return result;
		}

		public virtual int GetRFBiasDACManualMode(ref ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			// Takes no selector; the mode is read from the first two reply bytes.
			data.SubCommand = 300;

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}

		public virtual int GetRFBiasDACOffset(ref ushort offset)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData((byte)248);
			// Like the manual-mode getter next to it, this sends no argument and decodes a ushort
			// from offset 0.
			data.SubCommand = 301;

			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}

			offset = BitConverter.ToUInt16(data.ReceivedData, 0);

			return result;
		}
	}
}
