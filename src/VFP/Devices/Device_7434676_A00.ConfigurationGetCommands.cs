/*
 * Reads settings, limits, pulsing parameters, raw ADC and measurement data, latch states and
 * recipe contents back from the device. Every getter follows one pattern. It builds an
 * AEBusCmdData around a command code, appends any selector bytes that pick which value that
 * command returns, and runs it through Comm.Execute. On a zero result it decodes fixed offsets of
 * ReceivedData with BitConverter. A nonzero result is returned untouched and nothing is decoded,
 * so callers must check it before trusting outputs. A few getters also copy the decoded value into
 * class members such as MaxPower or PulseArcMode, so those members hold the last successfully read
 * value.
 */
using System;
using AECommLibrary;

namespace VFP
{
	namespace Devices
	{
		internal partial class Device_7434676_A00 : AEDevice, Forms.ResetStatistics.IResetStatistics,
			Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.IRegulationMode,
			Forms.Main.Input.ISetpoint, Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
			Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias,
			Forms.Main.Info.IUnitInfo, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus,
			Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewStandard,

			Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParameters,
			Forms.Configuration.Frequency.IGammaThreshold, Forms.Configuration.Frequency.IIgnitionMode,
			Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain,
			Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition,
			Forms.Configuration.Frequency.ISweepAutoFrequency, Forms.Configuration.Pulsing.IPulsingMode,
			Forms.Configuration.Pulsing.IPulsingParameters, Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
			Forms.Configuration.Pulsing.ISlaveSinglePulsing, Forms.Configuration.Pulsing.IPulsingOutput,
			Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
			Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
			Forms.Configuration.Pulsing.IPulsingCapabilities,
			Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits,
			Forms.Configuration.ReflectedPower.IReflectedPowerTimerSimple,
			Forms.Configuration.SetpointRamping.ISetPointRamping,
			Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
			Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus,
			Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog,
			Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.HardwareTuning.IHardwareFineTuning,
			Forms.AutoRun.IAutoRun,

			Forms.Technical.PIN.IPINEdit, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
			Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed,
			Forms.Technical.Fan.IFanSmokeDetector2,
			Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
			Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
			Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
			Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
			Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider,
			Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC,
			Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1,
			Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData,
			Forms.Technical.Measurement.IMeasurementCorrectionFactors,
			Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
			Forms.Technical.DMA.IRegisterEditor, Forms.Technical.DMA.IDCSectionFPGA,
			Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
			Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, Forms.Technical.Thermistor.IAirFlowCFM,
			Forms.Technical.Thermistor.IThermistorDeltaTemperature,
			Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.UserCard.IUserCardBase,
			Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData,
			Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput,
			Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC,
			Forms.Technical.UserCard.IDeliveredPowerDAC,

			Forms.Configuration.IMD.IIMDControl,
			Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort,
			Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeFinalOutput, Forms.Configuration.IEditRecipe,
			Forms.Configuration.CEX.ICexControl,
			Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale,
			Forms.Configuration.RTC.IRealTimeClock,
			Forms.Configuration.AutoStability.IAutoStabilityExtended, Forms.Configuration.AutoStability.IAutoStability,
			Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.Logging.ILogging,
			Forms.SmithChart.ISmithChart,
			Forms.Monitor.IMonitor, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging,
			Forms.DataLogging.ILoggingEvent,
			Forms.DataLogging.ICommunicationLogging, Forms.SweepLog.ISweepLog, Forms.Statistics.IStatisticsDisplay,
			Forms.Statistics.IStatisticsSampleParams, Forms.TuningLog.ITuningLog, Forms.EasyButton.IEasyButton
		{
			// The single zero byte is the payload sent with command 0x94, and the first two reply
			// bytes hold the mode. Because mode is a ref parameter, a failed call leaves the
			// caller's value as it was.
			public virtual int GetFrequencyMode(ref ushort mode)
			{
				AEBusCmdData data =
					new AEBusCmdData(0x94);
				data.WriteByte(0);

				// Every getter here treats a nonzero return from Comm.Execute as failure, and
				// reads ReceivedData only after a zero result.
				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				// BitConverter decodes in the platform's byte order, which is little-endian on
				// usual hardware, so reply bytes 0x02 0x00 give mode 2. A reply shorter than two
				// bytes makes BitConverter throw instead of producing an error code.
				mode = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// With no payload, command 0x97 returns three 16-bit values packed back to back: mode
			// at bytes 0-1, up at 2-3 and down at 4-5. The out parameters are zeroed first because
			// C# requires them to be assigned before the early return. As a result, a failed call
			// gives callers zeros, not stale values.
			public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
			{
				mode = 0;
				up = 0;
				down = 0;

				AEBusCmdData data = new AEBusCmdData(0x97);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);
				up = BitConverter.ToUInt16(data.ReceivedData, 2);
				down = BitConverter.ToUInt16(data.ReceivedData, 4);

				return result;
			}

			// Shares command 0x97 with GetRampParameters, but sends a 16-bit 2 as payload and
			// reads the value from offset 2 of the reply instead of offset 0. The reply must
			// therefore be at least four bytes long.
			public virtual int GetRampMemoryMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data = new AEBusCmdData(0x97);
				data.WriteUShort(2);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 2);

				return result;
			}

			// Same shape as GetFrequencyMode, but with command 0x9B: a zero-byte payload, a 16-bit
			// reply at offset 0, and a ref output left unchanged on failure.
			public virtual int GetControlMode(ref ushort mode)
			{
				AEBusCmdData data =
					new AEBusCmdData(0x9B);
				data.WriteByte(0);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;

			}

			// Commands 0x9E, 0x9F and 0xA0 take no payload. Each replies with one unsigned 32-bit
			// value taken from bytes 0-3.
			public virtual int GetRetuningThreshold(ref uint threshold)
			{
				AEBusCmdData data =
					new AEBusCmdData(0x9E);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				threshold = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Decoded like GetRetuningThreshold; only the command code differs.
			public virtual int GetTuneTime(ref uint time)
			{
				AEBusCmdData data =
					new AEBusCmdData(0x9F);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				time = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Same as the two getters above, using command 0xA0.
			public virtual int GetTuneDelay(ref uint delay)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA0);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				delay = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Command 0xA1 serves three getters: no payload here, byte 2 in GetMaxFrequency and
			// byte 3 in GetMinFrequency. Each reads a 32-bit value at offset 0.
			public virtual int GetFixedFrequency(ref uint frequency)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA1);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			public virtual int GetMaxFrequency(ref uint frequency)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA1);
				// Selector byte 2 makes the device return this value instead of the one
				// GetFixedFrequency reads.
				data.WriteByte(2);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			public virtual int GetMinFrequency(ref uint frequency)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA1);
				// Selector byte 3 picks the third value served by command 0xA1.
				data.WriteByte(3);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// The four-byte array is allocated before the command runs, so on failure the caller
			// still gets a non-null array of four zeros. On success the first four reply bytes are
			// copied in raw and not decoded.
			public virtual int GetProcessStatus(out byte[] processStatus)
			{
				processStatus = new byte[4];

				AEBusCmdData data =
					new AEBusCmdData(0xA2);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				// Array.Copy throws if ReceivedData holds fewer than four bytes, instead of
				// returning an error code.
				Array.Copy(data.ReceivedData, processStatus, 4);
				

				return result;

			}


			// The payload is two bytes: the fan number, then 0, which selects this reading;
			// GetFanSpeedsRPM sends 1 in the same slot. For fan 3 the request carries 0x03 0x00.
			// FanNumber is not range-checked here, so any value goes to the device.
			public virtual int GetFanSpeedsTachCounts(byte FanNumber, ref ushort FanData)
			{
				AEBusCmdData data = new AEBusCmdData(0xA3);
				data.WriteByte(FanNumber);
				data.WriteByte(0);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}
				FanData = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// Identical to GetFanSpeedsTachCounts except for the second payload byte, 1, so both
			// readings come from command 0xA3.
			public virtual int GetFanSpeedsRPM(byte FanNumber, ref ushort FanData)
			{
				AEBusCmdData data = new AEBusCmdData(0xA3);
				data.WriteByte(FanNumber);
				data.WriteByte(1);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}
				FanData = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// No payload; the reply is a 16-bit value at offset 0.
			public virtual int GetExternalFeedback(ref ushort value)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA8);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				value = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;

			}


			// Besides returning the limit, a successful read stores it in MaxPower, so that member
			// follows the last value read from the device. On failure MaxPower is not touched.
			public virtual int GetUserPowerLimit(ref ushort limit)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xA9);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				limit = BitConverter.ToUInt16(data.ReceivedData, 0);
				MaxPower = limit;

				return result;
			}

			// Works like GetUserPowerLimit, except the value read with command 0xAA is cached in
			// ReflectedPowerLimit.
			public virtual int GetUserReflectedLimit(ref ushort limit)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAA);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				limit = BitConverter.ToUInt16(data.ReceivedData, 0);
				ReflectedPowerLimit = limit;

				return result;
			}

			// Command 0xAB with selector 0 returns this limit, which is not cached. Selector 1, in
			// GetMaxExternalFeedbackValue, returns a value that is cached.
			public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAB);
				data.WriteByte(0);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				limit = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// On success, the value read with selector 1 is also stored in MaxExternalLimit.
			public virtual int GetMaxExternalFeedbackValue(ref ushort value)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAB);
				data.WriteByte(1);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				value = BitConverter.ToUInt16(data.ReceivedData, 0);
				MaxExternalLimit = value;

				return result;
			}

			// Command 0xAC carries a 16-bit selector written with WriteShort, not a single byte.
			// This getter and those after it through GetPulseSyncInputFaultTimeout differ only in
			// that selector and in whether they decode 16 or 32 bits. Here selector 1 is used, and
			// on success the mode is cached in PulseMasterSlaveMode.
			public virtual int GetPulseMasterSlaveMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(1);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);
				PulseMasterSlaveMode = mode;

				return result;
			}

			// Selector 2. The 16-bit reply is returned as a raw number and is not converted to
			// bool.
			public virtual int GetPulseSyncOutput(out ushort onOff)
			{
				onOff = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(2);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				onOff = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// Selector 4, with a 32-bit reply. The ref output keeps its old value when the command
			// fails.
			public virtual int GetPulseSyncInputDelay(ref uint delay)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(4);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				delay = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Selector 5, with a 16-bit reply into a zeroed out parameter.
			public virtual int GetPulseMemoryMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(5);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// Selector 6, with a 16-bit reply.
			public virtual int GetPulseExplicitEnableMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(6);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);
				
				return result;
			}

			// Selector 7. BitConverter.ToBoolean looks only at byte 0, so any nonzero byte yields
			// true and 0x00 yields false.
			public virtual int GetPulseEnabled(out bool enabled)
			{
				enabled = false;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(7);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

				return result;
			}

			// Selector 8. On success the mode is also cached in PulseArcMode, and a failed read
			// leaves that member unchanged.
			public virtual int GetPulseArcManagementMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(8);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);
				PulseArcMode = mode;

				return result;
			}

			// Selector 9, with a 32-bit reply into a ref output.
			public virtual int GetSlaveMaxOnTime(ref uint time)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(9);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				time = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Selector 10, with a 16-bit reply.
			public virtual int GetPulseSyncOutputMode(out ushort mode)
			{
				mode = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(10);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				mode = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// Selector 11, with a 32-bit reply into a ref output.
			public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(11);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				cycle = BitConverter.ToUInt32(data.ReceivedData, 0);

				return result;
			}

			// Selectors 14 and 15 return 32-bit values, while 16 and 17 return 16-bit values. Each
			// out output is zeroed first, so a failed call yields 0.
			public virtual int GetMinimumPulsingFrequency(out uint frequency)
			{
				frequency = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(14);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
				
				return result;
			}

			// Selector 15, decoded the same way as selector 14.
			public virtual int GetMaximumPulsingFrequency(out uint frequency)
			{
				frequency = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(15);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
				
				return result;
			}

			// Selector 16, decoded as a 16-bit value.
			public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
			{
				dutyCycle = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(16);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
				
				return result;
			}

			// Selector 17, decoded as a 16-bit value.
			public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
			{
				dutyCycle = 0;

				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(17);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);
				
				return result;
			}

			// Selector 18, with a 16-bit reply into a ref output.
			public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAC);
				data.WriteShort(18);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				timeout = BitConverter.ToUInt16(data.ReceivedData, 0);
				
				return result;
			}

			// Command 0xAD with no payload; the reply is a 16-bit value at offset 0.
			public virtual int GetPowerDissipation(ref ushort dissipation)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAD);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				dissipation = BitConverter.ToUInt16(data.ReceivedData, 0);
				return result;
			}

			// Device and channel are sent as two bytes, in that order, with no range check; for
			// device 1 and channel 4 the payload is 0x01 0x04. The 16-bit reply lands in value.
			public virtual int GetDACState(byte device, byte channel, ref ushort value)
			{
				AEBusCmdData data =
					new AEBusCmdData(0xAE);
				data.WriteByte(device);
				data.WriteByte(channel);

				int result = Comm.Execute(data, true);

				if (result != 0)
				{
					return result;
				}

				value = BitConverter.ToUInt16(data.ReceivedData, 0);

				return result;
			}

			// Returns reply byte 0 as is. A zero-length reply would throw IndexOutOfRangeException
			// instead of producing an error code.
			public virtual int GetUserCardInputLatchData(ref byte data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB4);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = aeCmdBus.ReceivedData[0];

				return result;
			}

			// Command 0xB5 serves five ADC dumps, picked by the byte selectors 0, 2, 3, 4 and 5 in
			// this getter and the next four. The reply length is not fixed: a new array of
			// ReceivedDataLength bytes replaces the caller's array. A 12-byte reply yields a
			// 12-element array, and an empty reply an empty one. On failure the caller's array
			// reference is left as it was.
			public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB5);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = new byte[aeCmdBus.ReceivedDataLength];
				Array.Copy(aeCmdBus.ReceivedData, data, data.Length);

				return result;
			}

			// Selector 2 on command 0xB5; the copy works as in the onboard ADC getter.
			public virtual int GetSPIUserCardADCData(ref byte[] data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB5);
				aeCmdBus.WriteByte(2);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = new byte[aeCmdBus.ReceivedDataLength];
				Array.Copy(aeCmdBus.ReceivedData, data, data.Length);

				return result;
			}

			// Selector 3, copied the same way.
			public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB5);
				aeCmdBus.WriteByte(3);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = new byte[aeCmdBus.ReceivedDataLength];
				Array.Copy(aeCmdBus.ReceivedData, data, data.Length);

				return result;
			}

			// Selector 4, copied the same way.
			public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB5);
				aeCmdBus.WriteByte(4);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = new byte[aeCmdBus.ReceivedDataLength];
				Array.Copy(aeCmdBus.ReceivedData, data, data.Length);

				return result;
			}

			// Selector 5, copied the same way.
			public virtual int GetSPIRFCBoardADCData(ref byte[] data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB5);
				aeCmdBus.WriteByte(5);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = new byte[aeCmdBus.ReceivedDataLength];
				Array.Copy(aeCmdBus.ReceivedData, data, data.Length);

				return result;
			}


			public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI,
				ref int forwardQ, ref int forwardI)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB6);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				// Decoding is signed, so reply bytes 0xFF 0xFF 0xFF 0xFF give -1, not 4294967295.
				reflectedQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);
				reflectedI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 4);
				forwardQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 8);
				forwardI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 12);

				return result;
			}
			
			// Selector 1; the layout is the same as in GetUncorrectedVoltageMeasurementData.
			public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI,
				ref int forwardQ, ref int forwardI)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB6);
				aeCmdBus.WriteByte(1);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				reflectedQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);
				reflectedI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 4);
				forwardQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 8);
				forwardI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 12);

				return result;
			}

			// Selector 2; the same four-value layout and signed decoding as the two voltage
			// getters.
			public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ,
				ref int forwardI)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB6);
				aeCmdBus.WriteByte(2);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				reflectedQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);
				reflectedI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 4);
				forwardQ = BitConverter.ToInt32(aeCmdBus.ReceivedData, 8);
				forwardI = BitConverter.ToInt32(aeCmdBus.ReceivedData, 12);

				return result;
			}



			// Command 0xB7 with selector 0 returns one latch byte. Selector 1, in
			// GetLEDPanelOutputLatchState, returns another byte from the same command.
			public virtual int GetUserCardOutputLatchData(ref byte data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB7);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = aeCmdBus.ReceivedData[0];

				return result;
			}

			// Selector 1; only byte 0 of the reply is used.
			public virtual int GetLEDPanelOutputLatchState(ref byte data)
			{
				AEBusCmdData aeCmdBus =
					new AEBusCmdData(0xB7);
				aeCmdBus.WriteByte(1);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				data = aeCmdBus.ReceivedData[0];

				return result;
			}

			// Command 0xBC takes a four-byte address: the recipe number, then a level byte (0 for
			// values of the whole recipe, 1 for values of one step), then a step number (0 when
			// the level is 0), then a field selector. Here the field is 0, so recipe 3 sends 03 00
			// 00 00. Every recipe getter decodes a signed 32-bit value at offset 0.
			public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				steps = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 1 at recipe level, so recipe 3 sends 03 00 00 01.
			public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(1);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				iterations = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 2 at recipe level.
			public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(0);
				aeCmdBus.WriteByte(2);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				outputState = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Step-level reads set the second byte to 1 and pass the step number through
			// unchecked. Step type is field 0, so recipe 2, step 5 sends 02 01 05 00.
			public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(0);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				stepType = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 1 at step level.
			public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(1);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				duration = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 2 at step level.
			public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(2);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				setpoint = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 3 at step level.
			public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(3);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				rampMode = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 4 at step level; recipe 2, step 5 sends 02 01 05 04.
			public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(4);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				rampRate = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 5 at step level.
			public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(5);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				freqMode = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}

			// Field 6 at step level. The frequency comes back as a signed int, unlike the unsigned
			// 32-bit frequencies returned by GetFixedFrequency.
			public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
			{
				AEBusCmdData aeCmdBus = new AEBusCmdData(0xBC);
				aeCmdBus.WriteByte(recipe);
				aeCmdBus.WriteByte(1);
				aeCmdBus.WriteByte(step);
				aeCmdBus.WriteByte(6);

				int result = Comm.Execute(aeCmdBus, true);

				if (result != 0)
				{
					return result;
				}

				frequency = BitConverter.ToInt32(aeCmdBus.ReceivedData, 0);

				return result;
			}
		}
	}
}
