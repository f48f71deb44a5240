/*
 * Reads settings and measured values from the generator, one getter per value or group of values,
 * with no state shared between calls except Comm. Most getters build a command 248 request, set a
 * subcommand, and may append one or two selector values that pick which item the device returns,
 * then run it through Comm.Execute. Only when the result code is 0 is the reply in ReceivedData
 * decoded at fixed byte offsets with BitConverter; the code is returned to the caller either way.
 * Getters with out parameters zero them first, so a failed call yields 0, while ref parameters
 * keep whatever the caller passed in. No getter here depends on another having run first.
 */
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using AECommLibrary;
using System;

namespace VFP.Devices
{
	internal partial class Device_7434766_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended, IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
	{
		// The AutoStability getters all use subcommand 47 and differ only in the selector word
		// written after it: 4 for the exit threshold, 5 for ramp rate, 6 for step size, 7 and 8
		// for the two tuning thresholds, and 9 for the oscillation monitor. Each one decodes a
		// single ushort from the start of the reply.
		public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			// The selector is appended after SubCommand is set and before Execute, so it travels
			// in the request; writing another value here would read a different subcommand 47 item
			// with the same two-byte decoding.
			cmdData.WriteUShort(4);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				// BitConverter reads bytes 0 and 1 in host byte order; any further reply bytes are
				// ignored. On a nonzero result this line is skipped and ExitThreshold keeps the
				// caller's value.
				ExitThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetAutoStabilityRampRate(ref ushort rampRate)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			cmdData.WriteUShort(5);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				rampRate = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			cmdData.WriteUShort(6);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			cmdData.WriteUShort(7);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// This request is the same as in GetAutoStabilityTuningThreshold1 except for selector 8,
		// so the two thresholds are fetched in separate round trips.
		public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			cmdData.WriteUShort(8);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 47;
			cmdData.WriteUShort(9);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				monitor = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// Subcommand 51 is sent with no selector word, so the request holds only the subcommand;
		// the mode is the first two bytes of the reply.
		public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 51;
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// Subcommand 52 covers both tuning-mode directions. Selector 0 reads this one, and
		// GetFixedToVariableTuningMode sends selector 1 with the same ushort decoding.
		public virtual int GetVariableToFixedTuningMode(ref ushort mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 52;
			cmdData.WriteUShort(0);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetFixedToVariableTuningMode(ref ushort mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 52;
			cmdData.WriteUShort(1);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// Both out values start at 0, so on failure the caller gets 0 and 0. The reply is one byte
		// at offset 0 followed by a 32-bit value at offset 1. That value is not 4-byte aligned,
		// which BitConverter.ToUInt32 accepts as long as four bytes remain after the start index.
		public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
		{
			UserReadbackDAC = 0;
			UserFilterTimeConstant = 0U;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 53;
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				UserReadbackDAC = cmdData.ReceivedData[0];
				UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);
			}
			return result;
		}

		// Selector 2 of subcommand 54 returns every dual-pulsing control in one reply. Bytes 0 to
		// 7 hold values shared by both states: enabled, duty cycle and pulsing frequency. The
		// state 1 block starts at 8 and the state 0 block at 32, and both use the same relative
		// layout, so each state 0 offset is the state 1 offset plus 24. For example, regulation
		// mode sits at 16 for state 1 and at 16 + 24 = 40 for state 0. On failure, every ref
		// argument keeps its incoming value.
		public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint state1SyncDelay, ref uint state1Setpoint, ref ushort state1RegulationMode, ref ushort state1AutoFreqTuning, ref uint state1FixedFreq, ref uint state1TuningStartFreq, ref uint state0SyncDelay, ref uint state0Setpoint, ref ushort state0RegulationMode, ref ushort state0AutoFreqTuning, ref uint state0FixedFreq, ref uint state0TuningStartFreq, ref uint state0MaxOnTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 54;
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
				state1SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
				state1Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
				state1RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
				// The offset jumps from 16 to 22, so bytes 18 to 21 of the state 1 block are not
				// decoded. Bytes 42 to 45 in the state 0 block are skipped the same way.
				state1AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
				state1FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
				state1TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);
				state0SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
				state0Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
				state0RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
				state0AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
				state0FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
				state0TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
				// The last field covers bytes 56 to 59, so ReceivedData must hold at least 60
				// bytes. A shorter reply makes BitConverter throw here or on an earlier field.
				state0MaxOnTime = BitConverter.ToUInt32(cmdData.ReceivedData, 56);
			}
			return result;
		}

		// The FastDAQ configuration getters share subcommand 55 and select the item with one word:
		// 1 for memory type, 2 for trigger source, 3 for trigger position and 4 for sample rate.
		public virtual int GetFastDAQMemoryType(ref ushort type)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 55;
			cmdData.WriteUShort(1);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetFastDAQTriggerSource(ref ushort source)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 55;
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// This sends the same selector 2 as GetFastDAQTriggerSource, so it receives the same
		// reply. It also decodes the ushort at offset 2 as the threshold, which needs a reply of
		// at least four bytes.
		public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 55;
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			}
			return result;
		}

		public virtual int GetFastDAQTriggerPosition(ref ushort position)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 55;
			cmdData.WriteUShort(3);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// Unlike the other subcommand 55 items, the sample rate is decoded as a four-byte value,
		// with a range of 0 to 4,294,967,295.
		public virtual int GetFastDAQSampleRate(ref uint rate)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 55;
			cmdData.WriteUShort(4);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// Subcommand 56 takes no selector. Like GetFastDAQData, it passes false as the second
		// argument to Execute, while the other getters here pass true.
		public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 56;
			int result = Comm.Execute(cmdData, false);
			if (result == 0)
			{
				// Only the low five bits of the first reply byte are used, one flag per bit. For
				// example, status 0x0B (binary 01011) sets acquireData, armed and dataAvailable to
				// true, and triggered and dataOverflow to false. Bits 5 to 7 are ignored.
				byte status = cmdData.ReceivedData[0];
				acquireData = ((status & 1) == 1);
				armed = ((status & 2) == 2);
				triggered = ((status & 4) == 4);
				dataAvailable = ((status & 8) == 8);
				dataOverflow = ((status & 16) == 16);
			}
			return result;
		}

		// This reads one page of captured data for the given channel and page number. The returned
		// lastPageNum lets a caller tell when it has reached the final page. In the reply, bytes 2
		// to 3 hold lastPageNum, bytes 4 to 5 the payload length, and the payload starts at byte
		// 8. Bytes 0 to 1 and 6 to 7 are not read.
		public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 57;
			cmdData.WriteUShort(channel);
			cmdData.WriteUShort(pageNum);
			int result = Comm.Execute(cmdData, false);
			if (result == 0)
			{
				lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				ushort length = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
				// data is replaced by a new array sized to the reported length, so the caller's
				// previous array is never filled in place; a length of 0 gives an empty array.
				// Array.Copy throws if ReceivedData holds fewer than 8 + length bytes. For
				// example, a length of 512 needs at least 520 bytes.
				data = new byte[length];
				Array.Copy(cmdData.ReceivedData, 8, data, 0, (int)length);
			}
			return result;
		}

		public virtual int GetFastDAQDebugMode(ref int mode)
		{
			return 0;
		}

		// The selector here is a single byte written with WriteByte, not a ushort word as in most
		// getters. The reply holds the state 1 time at offset 0 and the state 0 time at offset 2.
		// Both out values are 0 if the call fails.
		public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
		{
			state1Time = 0;
			state0Time = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 58;
			cmdData.WriteByte(1);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			}
			return result;
		}

		// data must not be null, because its Length is read before any copy. The caller's array is
		// replaced only when it is too small. For example, a 64-byte array with a 100-byte reply
		// becomes a new 100-byte array. A 200-byte array is reused, and its bytes 100 to 199 keep
		// their previous contents.
		public virtual int GetStatisticsData(ref byte[] data)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 60;
			cmdData.WriteUShort(0);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				if (data.Length < (int)cmdData.ReceivedDataLength)
				{
					data = new byte[cmdData.ReceivedDataLength];
				}
				// The copy length is ReceivedDataLength, not data.Length.
				Array.Copy(cmdData.ReceivedData, data, (int)cmdData.ReceivedDataLength);
			}
			return result;
		}

		// This overload sends subcommand 62 with no selector word, whereas the overload that takes
		// a state appends one.
		public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 62;
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// State 0 sends selector 0, and any other value, including negatives, sends selector 1. So
		// state 1, state 2 and state -1 all read the same value.
		public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 62;
			if (state == 0)
			{
				cmdData.WriteUShort(0);
			}
			else
			{
				cmdData.WriteUShort(1);
			}
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// This has the same shape as the parameterless GetFastIgnitionSweepTime but uses
		// subcommand 63.
		public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 63;
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// This uses the same state-to-selector mapping as the sweep-time overload: 0 stays 0 and
		// everything else becomes 1. The value read is the ushort at offset 0 of the subcommand 63
		// reply.
		public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 63;
			if (state == 0)
			{
				cmdData.WriteUShort(0);
			}
			else
			{
				cmdData.WriteUShort(1);
			}
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// This mirrors GetPowerEdgeRampTime, with a one-byte selector 1 and state 1 at offset 0,
		// state 0 at offset 2, but uses subcommand 64.
		public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
		{
			state1Time = 0;
			state0Time = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 64;
			cmdData.WriteByte(1);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			}
			return result;
		}

		// The three measured-frequency getters use subcommand 65. The first word selects the
		// signal (0 here, 1 and 2 in the next two methods), and all three send 2 as the second
		// word. Each reply holds the frequency as a 32-bit value at offset 0 and the duty cycle as
		// a ushort at offset 4, so it needs at least six bytes.
		public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
		{
			frequency = 0U;
			dutyCycle = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 65;
			cmdData.WriteUShort(0);
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
				dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			}
			return result;
		}

		public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
		{
			frequency = 0U;
			dutyCycle = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 65;
			cmdData.WriteUShort(1);
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
				dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			}
			return result;
		}

		// This has the same request and decoding as GetMeasuredPulsingParametersPSyncIn except
		// that the first word is 2.
		public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
		{
			frequency = 0U;
			dutyCycle = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 65;
			cmdData.WriteUShort(2);
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
				dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
			}
			return result;
		}

		// Selector 3 reads the two state delays. This overload sends no second word and decodes
		// two ushorts at offsets 0 and 2. The compiler picks between this overload and the float
		// overload from the declared type of the out arguments.
		public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
		{
			state1Delay = 0;
			state0Delay = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 65;
			cmdData.WriteUShort(3);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				state1Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				state0Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
			}
			return result;
		}

		// Adding a second word of 1 changes the reply format. Both delays come back as four-byte
		// floats at offsets 0 and 4, so this reply needs at least eight bytes where the ushort
		// overload needs four.
		public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
		{
			state1Delay = 0f;
			state0Delay = 0f;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 65;
			cmdData.WriteUShort(3);
			cmdData.WriteUShort(1);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				state1Delay = BitConverter.ToSingle(cmdData.ReceivedData, 0);
				state0Delay = BitConverter.ToSingle(cmdData.ReceivedData, 4);
			}
			return result;
		}

		// The reflected-power getters share subcommand 66 with selectors 2 to 6: 2 fault
		// threshold, 3 fault timeout, 4 warning timeout, 5 warning threshold, 6 warning count.
		// Thresholds decode as ushort, while timeouts and the count decode as 32-bit values, so
		// the reply width depends on the selector.
		public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
		{
			FaultThreshold = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 66;
			cmdData.WriteUShort(2);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				FaultThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// A 32-bit timeout is read here, so a reply shorter than four bytes makes BitConverter
		// throw, whereas the threshold selectors need only two bytes.
		public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
		{
			FaultTimeout = 0U;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 66;
			cmdData.WriteUShort(3);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				FaultTimeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
		{
			WarningTimeout = 0U;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 66;
			cmdData.WriteUShort(4);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				WarningTimeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}
			return result;
		}

		public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
		{
			WarningThreshold = 0;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 66;
			cmdData.WriteUShort(5);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				WarningThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return result;
		}

		// The count is read as 32 bits, with a range of 0 to 4,294,967,295, and it is 0 for the
		// caller whenever the result is nonzero.
		public virtual int GetReflectedWarningCount(out uint WarningCount)
		{
			WarningCount = 0U;
			AEBusCmdData cmdData = new AEBusCmdData(248);
			cmdData.SubCommand = 66;
			cmdData.WriteUShort(6);
			int result = Comm.Execute(cmdData, true);
			if (result == 0)
			{
				WarningCount = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}
			return result;
		}
	}
}
