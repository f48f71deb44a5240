/*
 * Reads tuning, ignition, logging, checksum and RF bias settings from the device over the AE bus.
 * Each getter builds a command 0xF8 with its own subcommand, sometimes adds a selector word, and
 * runs it through Comm.Execute. On a zero return it decodes fixed byte offsets of ReceivedData
 * into the ref parameters with BitConverter; on a nonzero return it hands the code back, normally
 * leaving the outputs as they were. The capture-mode, time-base and status getters share
 * subcommand 0x78 and differ only in the selector word. The data log and fault log readers fetch
 * numbered packets, join their payloads into one buffer and then split it into entries.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Xml.Serialization;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
namespace VFP.Devices
{
	internal partial class Device_7436016_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
		IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, 
		IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, 
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, 
		IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, 
		IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP,
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, 
		IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, 
		IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
		IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingCapabilities,
		IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, 
		IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits,
		ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, 
		ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, 
		IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale,
		IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, 
		IIMDControl,
		IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand,
		IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1,
		IRFCBoardADCControl,
		IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection, IControlLoopGainZenteno,
		IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature,
		IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain,
		IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IEEPROMDigitalSignature, IEEPROM,
		ILogging,
		ISmithChart, IAutoRun,
		IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IMonitor,
		IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
		ISweepLogWithPSync, ISweepLog,
		ITuningLogDualPulsing, ITuningLog,
		IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics,
		IConfigFile, IEasyButtonConfigFile, IEasyButton
	{
		#region Methods
		//Command - public int GetActualTuningMaskTime(int state, ref ushort maskTime)
		public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x5E };

			// State 0 sends selector 1 and every other state sends 3, so state 1, state 2 and a
			// negative state all ask for the same value.
			if (state == 0)
				cmdData.WriteShort(1);
			else
				cmdData.WriteShort(3);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				// The mask time is the first two reply bytes; on failure the caller's maskTime is
				// left untouched.
				maskTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return retVal;
		}
		//Component: Configuration.Frequency
		//Command: public int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, 
		//                                                             ref uint stepSize, ref uint startFrequency)
		public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection,
															 ref ushort detectionThreshold,
															 ref uint stepSize, ref uint startFrequency)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x6F };

			// State is mapped to a selector the same way as in GetActualTuningMaskTime: 0 sends 0
			// and any other value sends 1.
			if (state == 0)
				cmdData.WriteShort(0);	// WORKING
			else
				cmdData.WriteShort(1);	// READY

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				// The reply holds 12 bytes at fixed positions: direction at 0–1, threshold at 2–3,
				// step size at 4–7 and start frequency at 8–11.
				stepDirection = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				detectionThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				stepSize = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
				startFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
			}
			return retVal;
		}
		//Component: Configuration.Frequency
		//Command: public int GetTuningDelayMode(ref ushort mode)
		public virtual int GetTuningDelayMode(ref ushort mode)
		{
			// No selector word is written, so the request is only the subcommand and the first two
			// reply bytes hold the mode.
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x70 };

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return retVal;
		}
		//Component: Configuration.Frequency
		//Command: public int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
		public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType, ref uint eventValue)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x74 };
			// The state is cast straight to ushort and not mapped to 0 or 1, so the device
			// receives the caller's value as is; −1, for example, wraps to 65535.
			cmdData.WriteUShort((ushort)state);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				// The reply is read as two ushorts and a uint at offsets 0, 2 and 4, so eight
				// bytes are expected.
				workingState = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
				eventType = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				eventValue = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
			}
			return retVal;
		}
		//Component: Configuration.DataLogging
		//Command: public int GetInternalLoggingCaptureMode(ref uint mode)
		public virtual int GetInternalLoggingCaptureMode(ref uint mode)
		{
			// Both names return the same value, since this one simply forwards to the customer
			// variant with the same ref.
			return GetInternalDataLoggingCaptureModeCustomer(ref mode);
		}
		//Component: Configuration.DataLogging
		//Command: public int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
		public virtual int GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x78 };
			// Selector 0 on subcommand 0x78 asks for the capture mode; the time-base and status
			// getters reuse this subcommand with selectors 1 and 10.
			cmdData.WriteUShort((ushort)0);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}

			return retVal;
		}
		//Component: Configuration.DataLogging
		//Command: public int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
		public virtual int GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x78 };
			// Selector 1 picks the logging time base, returned as a four-byte value.
			cmdData.WriteUShort((ushort)1);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				timeBase = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}

			return retVal;
		}
		//Component: Configuration.DataLogging
		//Command: public int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
		public virtual int GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered, ref bool dataAvailable)
		{
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x78 };
			// Selector 10 returns a status byte in place of a four-byte value.
			cmdData.WriteUShort((ushort)10);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				// Only the low four bits of the first byte are used; for example status 0x05 gives
				// enabled and triggered true, with armed and dataAvailable false.
				byte status = cmdData.ReceivedData[0];
				enabled = (status & 0x1) == 0x1;
				armed = (status & 0x2) == 0x2;
				triggered = (status & 0x4) == 0x4;
				dataAvailable = (status & 0x08) == 0x08;
			}

			return retVal;
		}
		//Component: Configuration.DataLogging
		//Command: public int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
		public virtual int GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
		{
			// curPacket is the packet being requested and numPackets the last packet index the
			// device reports; both start at 0 so packet 0 is always fetched.
			ushort curPacket = 0;
			ushort numPackets = 0;

			// The list is emptied before any request, so a failing packet returns with an empty
			// list and discards any bytes already gathered.
			logEntries.Clear();
			List<byte> rawData = new List<byte>();
			do
			{
				AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x79 };
				cmdData.WriteUShort((ushort)0);
				cmdData.WriteUShort(curPacket);

				int retVal = Comm.Execute(cmdData, true);
				if (retVal != 0)
				{
					return retVal;
				}
				// numPackets is read from offset 2 of every reply, and the loop runs while
				// curPacket <= numPackets, so a reported value of 2 fetches packets 0, 1 and 2.
				numPackets = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				// The first six bytes of each reply are a header and are skipped; only bytes 6 up
				// to ReceivedDataLength join the combined buffer.
				for (int i = 6; i < cmdData.ReceivedDataLength; i++)
				{
					rawData.Add(cmdData.ReceivedData[i]);
				}
				curPacket++;
			}
			while (curPacket <= numPackets);

			// Entries are split at 0xFF bytes, and each entry starts with its own marker because
			// the search begins one past startPos.
			int startPos = 0;
			int endPos = 0;
			logEntries.Clear();
			// An empty buffer adds no entries, and the method still returns 0.
			while (rawData.Count > 0)
			{
				// Trace for buffer FF a b FF c: the search from 1 finds 3, giving entry (0, 3),
				// then from 4 finds nothing, giving the final entry (3, 2).
				endPos = rawData.IndexOf(0xFF, startPos + 1);
				// IndexOf returns -1 when no further marker exists, so the remainder of the buffer
				// becomes the final entry.
				if (endPos > 0)
				{
					logEntries.Add(new DataLogEntry(rawData, startPos, endPos - startPos));
				}
				else
				{
					logEntries.Add(new DataLogEntry(rawData, startPos, rawData.Count - startPos));
					break; //No More Log Entries
				}
				startPos = endPos;
			}

			// Once every packet has been read, success is reported even if no entries were parsed.
			return 0;
		}
		//Component: Configuration.FaultLog
		//Command: public int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
		public virtual int GetFaultLogContents(ref List<FaultLogEntry> logEntries)
		{
			ushort curPacket = 0;
			ushort numPackets = 0;

			logEntries.Clear();
			List<byte> rawData = new List<byte>();
			do
			{
				// The paging works the same as in the data log reader, with subcommand 0x7A and
				// the same six-byte header skipped on each reply.
				AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x7A };
				cmdData.WriteUShort((ushort)0);
				cmdData.WriteUShort(curPacket);

				int retVal = Comm.Execute(cmdData, true);
				if (retVal != 0)
				{
					return retVal;
				}
				numPackets = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
				for (int i = 6; i < cmdData.ReceivedDataLength; i++)
				{
					rawData.Add(cmdData.ReceivedData[i]);
				}
				curPacket++;
			}
			while (curPacket <= numPackets);
			// Fault records have a fixed size of 14 bytes and no marker, so startPos steps in
			// multiples of 14.
			int startPos = 0;


			logEntries.Clear();
			while (true)
			{
				// Parsing stops once fewer than 14 bytes remain; a 30-byte buffer gives records at
				// 0 and 14 and leaves the last 2 bytes unread.
				if (startPos > rawData.Count - 14)
				{
					break; //No More Fault Messages
				}
				// A record whose constructor throws is dropped, but startPos still moves by 14, so
				// the records after it stay aligned.
				try
				{
					FaultLogEntry logEntry = new FaultLogEntry(rawData, startPos);
					logEntries.Add(logEntry);
				}
				catch { }
				startPos += 14;
			}

			return 0;
		}
		//Component: Configuration.RecipePulsing
		//Command: public int GetPulsingRampTime(ref ushort time)
		public virtual int GetPulsingRampTime(ref ushort time)
		{
			// The request carries no selector, and the ramp time is the first two reply bytes.
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x7E };

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return retVal;
		}
		//Component: Configuration.Frequency
		//Command: public int GetFrequencyTuningMaxTime(int state, ref uint time)
		public virtual int GetFrequencyTuningMaxTime(int state, ref uint time)
		{
			// Unlike the other getters, time is reset before the call, so a failed read leaves the
			// caller with 0 and not the old value.
			time = 0;
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0xA5 };

			// State 0 sends 0 and any other state sends 1.
			cmdData.WriteUShort(state == 0 ? (ushort)0 : (ushort)1);

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			}
			return retVal;
		}
		//Component: Configuration.LoopGainModel
		//Command: public int GetConfigCheckSum(ref byte[] checkSum)
		public virtual int GetConfigCheckSum(ref byte[] checkSum)
		{
			// If the caller's array is not 16 bytes, a new 16-byte array takes its place, and
			// because of ref the caller then holds the new array.
			if (checkSum.Length != 16)
			{
				checkSum = new byte[16];
			}

			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0xE3 };
			cmdData.WriteUShort((ushort)0);
			int retVal = Comm.Execute(cmdData, true);
			if (retVal == 0)
			{
				// Bytes are copied from index 0 for ReceivedDataLength; if fewer than 16 arrive,
				// the rest of checkSum keeps its earlier contents, which are zeros for a freshly
				// made array.
				Array.Copy(cmdData.ReceivedData, checkSum, cmdData.ReceivedDataLength);
			}

			return retVal;
		}
		//Component: Technical.ControlLoop
		//Command: public int GetRFBiasDACManualMode(ref ushort mode)
		public virtual int GetRFBiasDACManualMode(ref ushort mode)
		{
			// The request is just subcommand 0x12C with no payload, and the mode is the first two
			// reply bytes.
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x12C };

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return retVal;
		}
		//Component: Technical.ControlLoop
		//Command: public int GetRFBiasDACOffset(ref ushort offset)
		public virtual int GetRFBiasDACOffset(ref ushort offset)
		{
			// The next subcommand, 0x12D, returns the offset in the first two reply bytes, decoded
			// the same way as the manual mode.
			AEBusCmdData cmdData = new AEBusCmdData(0xF8) { SubCommand = 0x12D };

			int retVal = Comm.Execute(cmdData, true);

			if (retVal == 0)
			{
				offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			}
			return retVal;
		}

		#endregion
	}
}
