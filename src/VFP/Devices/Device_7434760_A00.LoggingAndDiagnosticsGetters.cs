/*
 * Reads logging, diagnostic, calibration and config-file values from the device over the bus.
 * Every method builds a 0xCF command, sets a subcommand, writes selector words or bytes, runs it
 * through Comm.Execute, and decodes the reply bytes with BitConverter into ref parameters. A
 * nonzero status from Comm.Execute is returned at once, and most methods then leave their ref
 * outputs untouched. The two log-content readers are the exception, because they clear their lists
 * before sending anything. The methods share no state beyond Comm and, for the sweep log,
 * DDSClockFrequency. The paged readers return position fields from each reply so a caller can ask
 * for the next page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using AECommLibrary;

namespace VFP.Devices
{
	partial class Device_7434760_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff,
		VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
		VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode,
		VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
		VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo,
		VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus,
		VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard,
		VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork,
		VFP.Forms.Configuration.Watchdog.IWatchdog,
		VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
		VFP.Forms.Configuration.Limits.IPowerLimits,
		VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
		VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
		VFP.Forms.Configuration.RTC.IRealTimeClock,
		VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe,
		VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
		VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
		VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatus,
		VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
		VFP.Forms.Configuration.CEX.ICexControl,
		VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
		VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
		VFP.Forms.Configuration.Pulsing.IPulsingOutput,
		VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
		VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
		VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
		VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
		VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
		VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
		VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
		VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
		VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
		VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IIgnitionMode,
		VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep,
		VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
		VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
		VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
		VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IContinuousSweep,
		VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
		VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
		VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
		VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
		VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
		VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
		VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
		VFP.Forms.Configuration.IMD.IIMDControl,
		VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
		VFP.Forms.Configuration.SyncTech.ISyncTech,
		VFP.Forms.SmithChart.ISmithChart,
		VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay,
		VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
		VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ,
		VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit,
		VFP.Forms.Technical.ControlLoop.ILoopOperation,
		VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
		VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
		VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
		VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData,
		VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
		VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC,
		VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
		VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
		VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor,
		VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
		VFP.Forms.Technical.DMA.IDCSectionFPGA,
		VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
		VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
		VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow,
		VFP.Forms.Technical.LEDPanel.ILEDPanel,
		VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
		VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
		VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
		VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
		VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM,
		VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog,
		VFP.Forms.SweepLog.ISweepLog,
		VFP.Forms.ResetStatistics.IResetStatistics,
		VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging,
		VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
		VFP.Forms.ConfigFileEditor.IConfigFile,
		VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton,
		VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun
	{
		// Sends the source selector word under subcommand 0x0E and reads back two signed 16-bit
		// values: gain from reply bytes 0–1 and offset from bytes 2–3. On a nonzero status neither
		// ref argument is written.
		public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x0E;
			cmd.WriteUShort(source);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			// Reply
			return status;
		}

		// Same request and decode as the reflected-power getter, differing only in subcommand
		// 0x0F.
		public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x0F;
			cmd.WriteUShort(source);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			// Reply
			return status;
		}

		// Same request and decode as the other user-card gain/offset getters, under subcommand
		// 0x11.
		public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x11;
			cmd.WriteUShort(source);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			// Reply
			return status;
		}

		// Subcommand 21 takes two selector bytes, logger then item. The first reply byte becomes
		// the flag, and BitConverter.ToBoolean treats any nonzero byte as true.
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);	// Internal Logging
			cmd.WriteByte(0);	// Enabled
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Same as the internal-logging flag read, but with logger byte 1.
		public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);	// Communication Logging
			cmd.WriteByte(0);	// Enabled
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Item 3 returns a 32-bit value from reply bytes 0–3. The caller gets the raw number with
		// no check against known modes.
		public virtual int GetInternalLoggingMemoryMode(ref uint mode)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);	// Internal Logging
			cmd.WriteByte(3);	// Memory Mode
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Same memory-mode read, sent for logger byte 1.
		public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);	// Communication Logging
			cmd.WriteByte(3);	// Memory Mode
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Item 4 is decoded like the memory mode: a raw 32-bit value from bytes 0–3.
		public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);	// Internal Logging
			cmd.WriteByte(4);	// Memory Buffer Mode
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Same buffer-mode read, sent for logger byte 1.
		public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);	// Communication Logging
			cmd.WriteByte(4);	// Memory Buffer Mode
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// The mask is returned raw as 32 bits, and only the internal logger is queried here.
		public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);	// Internal Logging
			cmd.WriteByte(5);	// Process Status Mask
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Subcommand 22 with first word 0 asks for the event list. The second word is sent as 0
		// and names no event here.
		public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 22;
			cmd.WriteUShort(0);		// Get event list
			cmd.WriteUShort(0);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			eventList.Clear();
			ushort eventCount = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Reply bytes 0–1 give the count, and each event takes one byte after them. A count of
			// 3 adds bytes 2, 3 and 4.
			for(int i = 2; i < eventCount + 2; i++)
			{
				eventList.Add(cmd.ReceivedData[i]);
			}

			// Reply
			return status;
		}

		// First word 1 selects event configuration and the second word names the event. Reply byte
		// 0 is not read; bytes 1–6 fill the flag and five single-byte settings, and byte 7 counts
		// the signal commands that follow.
		public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 22;
			cmd.WriteUShort(1);		// Get event configuration
			cmd.WriteUShort(eventNumber);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
			polarity = cmd.ReceivedData[2];
			timeBase = cmd.ReceivedData[3];
			preTriggerEvents = cmd.ReceivedData[4];
			postTriggerEvents = cmd.ReceivedData[5];
			rfLoggingMode = cmd.ReceivedData[6];

			byte commandCount = cmd.ReceivedData[7];
			commands.Clear();
			// Commands are packed from byte 8 as a signal byte, a length byte, then that many data
			// bytes. j walks this variable-length stream.
			int j = 8;
			for(int i = 0; i < commandCount; i++)
			{
				byte signal = cmd.ReceivedData[j++];
				byte length = cmd.ReceivedData[j++];
				byte[] data = new byte[length];
				// A zero length adds an empty array and does not move j further. Example: count 2
				// with bytes 5,2,A,B,6,0 yields (5,[A,B]) and then (6,[]).
				if(length > 0)
				{
					Array.Copy(cmd.ReceivedData, j, data, 0, length);
					j += length;
				}
				commands.Add(new Tuple<byte, byte[]>(signal, data));
			}

			// Reply
			return status;
		}

		// Subcommand 23 takes a port selector word. The port counts as enabled only when the reply
		// word equals exactly 1, so any other value, including 2, reads as false.
		public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 23;
			cmd.WriteUShort(1);		// Coldfire host port
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

			// Reply
			return status;
		}

		// Same check as the host-port read, with selector word 2.
		public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 23;
			cmd.WriteUShort(2);		// Coldfire flash port
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

			// Reply
			return status;
		}

		// Same check as the other port reads, with selector word 4.
		public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 23;
			cmd.WriteUShort(4);		// Ethernet port
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1);

			// Reply
			return status;
		}

		// Pages through the internal log with subcommand 24, appending each reply's payload to one
		// byte buffer. It then cuts that buffer into entries at 0xFF bytes and returns 0 on
		// success rather than the last bus status.
		public virtual int GetInternalDataLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
		{
			ushort entryNumber = 0;
			ushort entriesRemaining = 0;
			// Cleared before any request, so if a request fails the caller sees an empty list
			// rather than its old contents, and bytes already gathered are discarded.
			logEntries.Clear();
			List<byte> raw = new List<byte>();

			do
			{
				// Send command
				AEBusCmdData cmd = new AEBusCmdData(0xCF);
				cmd.SubCommand = 24;
				cmd.WriteUShort(0);		// Internal Logging
				cmd.WriteUShort(entryNumber);

				int status = Comm.Execute(cmd, true);

				if(status != 0) return status;

				// Decode received data
				entriesRemaining = BitConverter.ToUInt16(cmd.ReceivedData, 2);

				for(int i = 6; i < cmd.ReceivedDataLength; i++)
				{
					raw.Add(cmd.ReceivedData[i]);
				}

				// Entry numbers 0, 1, … are requested until the number passes the value in the
				// latest reply. If every reply says 2, pages 0, 1 and 2 are fetched; a reply of 0
				// stops after the first page.
				entryNumber++;
			} while(entryNumber <= entriesRemaining);

			int start = 0, end = 0;
			logEntries.Clear();
			// An empty buffer returns success with an empty list, which skips the split loop
			// below.
			if(raw.Count == 0) return 0;		// No entries
			while(true)
			{
				// Searching from start + 1 skips the 0xFF that opens the current entry, so each
				// entry runs from one marker up to, but not including, the next. IndexOf returns
				// -1 when none is left, and any found index is at least 1, which is why the test
				// is > 0.
				end = raw.IndexOf(0xFF, start + 1);
				if(end > 0)
				{
					logEntries.Add(new Forms.DataLogging.DataLogEntry(raw, start, end - start));
				}
				else
				{
					// The last entry takes the rest of the buffer. Example: bytes FF 01 02 FF 03
					// give entries at (0,3) and (3,2). The first entry starts at 0 whatever byte
					// is there.
					logEntries.Add(new Forms.DataLogging.DataLogEntry(raw, start, raw.Count - start));
					break;
				}
				start = end;
			}

			// Reply
			return 0;
		}

		// Same paging, empty handling and 0xFF splitting as the internal log reader, with logger
		// word 1.
		public virtual int GetCommunicationLogContents(ref List<Forms.DataLogging.DataLogEntry> logEntries)
		{
			ushort entryNumber = 0;
			ushort entriesRemaining = 0;
			logEntries.Clear();
			List<byte> raw = new List<byte>();

			do
			{
				// Send command
				AEBusCmdData cmd = new AEBusCmdData(0xCF);
				cmd.SubCommand = 24;
				cmd.WriteUShort(1);		// Communication Logging
				cmd.WriteUShort(entryNumber);

				int status = Comm.Execute(cmd, true);

				if(status != 0) return status;

				// Decode received data
				entriesRemaining = BitConverter.ToUInt16(cmd.ReceivedData, 2);

				for(int i = 6; i < cmd.ReceivedDataLength; i++)
				{
					raw.Add(cmd.ReceivedData[i]);
				}

				entryNumber++;
			} while(entryNumber <= entriesRemaining);

			int start = 0, end = 0;
			logEntries.Clear();
			if(raw.Count == 0) return 0;		// No entries
			while(true)
			{
				end = raw.IndexOf(0xFF, start + 1);
				if(end > 0)
				{
					logEntries.Add(new Forms.DataLogging.DataLogEntry(raw, start, end - start));
				}
				else
				{
					logEntries.Add(new Forms.DataLogging.DataLogEntry(raw, start, raw.Count - start));
					break;
				}
				start = end;
			}

			// Reply
			return 0;
		}

		// Fetches one page of the sweep log by number. Reply bytes 2–3 give the last page, so the
		// caller knows where paging ends, and bytes 4–5 give the payload size in bytes. Only a
		// failed bus call leaves entries unchanged.
		public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<Forms.SweepLog.SweepLogEntry> entries)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 27;
			cmd.WriteUShort(page);

			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			ushort size = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			// Adding the six-byte header turns the size into an end offset. Records are 8 bytes
			// each, so a size of 16 gives records at offsets 6 and 14.
			size += 6;
			int j = 6;
			entries.Clear();
			for(; j < size; j += 8)
			{
				// Scales the 32-bit value by DDSClockFrequency over 2^32. Adding 2^31 before the
				// integer division rounds to the nearest whole unit. Example: 0x40000000 with a
				// clock of 100 gives 25.
				long address = ((long)BitConverter.ToUInt32(cmd.ReceivedData, j) * DDSClockFrequency + 0x80000000L) / 0x100000000L;
				// The signed 16-bit value is divided by 2^15, giving a fraction in [-1, 1). For
				// example, 16384 becomes 0.5 and -32768 becomes -1.
				float amplitude = (float)(BitConverter.ToInt16(cmd.ReceivedData, j + 4) / Math.Pow(2, 15));
				ushort mode = BitConverter.ToUInt16(cmd.ReceivedData, j + 6);
				entries.Add(new VFP.Forms.SweepLog.SweepLogEntry(address, amplitude, mode));
			}

			// Reply
			return status;
		}

		// Subcommand 29 sends the source word followed by two zero words, and only the first reply
		// word is used.
		public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 29;
			cmd.WriteUShort(source);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Subcommand 0x27 names an FPGA and a register offset, and returns that register's 16-bit
		// value from reply bytes 0–1.
		public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x27;
			cmd.WriteUShort(fpgaSelection);
			cmd.WriteUShort(offset);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			// Reply
			return status;
		}
	

		// Subcommand 48 with a zero word. The fault word comes back through the status ref, while
		// the return value carries the bus status, so the two must not be confused.
		public virtual int GetNonVolatileFaultStatus(ref ushort status)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 48;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		// Subcommand 50 with the source word, returning the first reply word unscaled.
		public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 50;
			cmd.WriteUShort(source);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Subcommand 51 sends the source word plus two zero words, like the phase-offset read, and
		// keeps only reply word 0.
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 51;
			cmd.WriteUShort(source);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// The state is cast to ushort before sending, so in an unchecked context -1 goes out as
		// 65535. The delay comes back as a 32-bit value from bytes 0–3.
		public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 52;
			cmd.WriteUShort((ushort)state);
			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// The lem word picks which reading is returned, as the raw first reply word.
		public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 65;
			cmd.WriteUShort(lem);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		// This getter and the next two differ only in subcommand (66, 67, 68). Each sends a zero
		// word and returns the raw first reply word without scaling.
		public virtual int GetDCVoltage(ref ushort voltage)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 66;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		public virtual int GetDCCurrent(ref ushort current)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 67;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		public virtual int GetDCPower(ref ushort power)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 68;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		// Replaces the caller's array with a new one sized from the reply, so any array passed in
		// is dropped after a successful call.
		public virtual int GetDCLatchedFaultLog(ref ushort[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 69;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;

			// Two bytes make one word, so a 10-byte reply gives 5 words and an odd trailing byte
			// is ignored.
			data = new ushort[cmd.ReceivedDataLength / 2];

			for (int i = 0; i < data.Length; i++)
			{
				data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i * 2);
			}

			return ret;
		}

		// Subcommand 0x4E with a zero word. GetFastDAQDebugChannelVariable sends the same
		// subcommand with the channel number in that word, so channel 0 issues this same request.
		public virtual int GetFastDAQDebugMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x4E;
			cmd.WriteUShort(0);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		// The channel goes in the single request word, and reply word 0 is the variable.
		public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x4E;
			cmd.WriteUShort(channel);
			int ret = Comm.Execute(cmd, true);

			if (ret != 0)
				return ret;
			variable = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}

		// Reads a page of the config error log starting at startEntry. Reply bytes 0–1 overwrite
		// startEntry and bytes 4–5 give nextEntry; bytes 2–3 are not read.
		public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE1;
			cmd.WriteUShort(startEntry);

			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			entries.Clear();
			// The text after the six-byte header is decoded with the system's default code page.
			string textEntries = Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
			int splitPos = 0;
			while(true)
			{
				// Each pass takes the text up to the first ':' as an entry. When there is no ':',
				// or it sits at position 0, the text up to the first '.' is taken instead.
				// Example: "abc:def." yields "abc", then "def", then stops on the empty remainder.
				splitPos = textEntries.IndexOf(':');
				if(splitPos > 0)
				{
					// Response has both file and line source
					entries.Add(textEntries.Substring(0, splitPos).Trim());
					textEntries = textEntries.Substring(splitPos + 1);
				}
				else
				{
					// Response is missing file source for first entry, so cannot filter based on this
					splitPos = textEntries.IndexOf('.');
					// The loop stops when no '.' is left past position 0, so trailing text without
					// a separator adds no entry.
					if(splitPos > 0)
					{
						// We assume source has already been extracted, but just need to remove the trailer
						entries.Add(textEntries.Substring(0, splitPos).Trim());
						textEntries = textEntries.Substring(splitPos + 1);
					}
					else break;
				}
			}

			// Reply
			return status;
		}

		// Makes sure the buffer holds at least 248 bytes, reallocating the caller's array when it
		// is smaller, then fetches one page of config-file bytes starting at startByte.
		public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
		{
			if(data.Length < 248) data = new byte[248];

			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE4;
			cmd.WriteUShort(startByte);

			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			if(cmd.ReceivedDataLength < 6) return -1;
			// This header decode is only reached when the reply held at least six bytes; shorter
			// replies return -1 with these refs unchanged. Bytes 0–1 echo the start, 2–3 give the
			// page length and 4–5 the next start.
			startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			// The payload length is taken as the reply length minus the six header bytes and is
			// copied to the front of data.
			Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);

			// Reply
			return status;
		}

		// Subcommand 0xE5 with a zero word returns the total config-file size as a 32-bit value
		// from bytes 0–3.
		public virtual int GetConfigFileLength(ref uint length)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE5;
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);

			if(status != 0) return status;

			// Decode received data
			length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			// Reply
			return status;
		}

		// Subcommand 0xE6. The erase status comes back through the ref, while the return value is
		// the bus status.
		public virtual int GetConfigEraseStatus(ref ushort status)
		{
			// Send command
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE6;
			cmd.WriteUShort(0);

			int ret = Comm.Execute(cmd, true);

			if(ret != 0) return ret;

			// Decode received data
			status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return ret;
		}
	}
}
