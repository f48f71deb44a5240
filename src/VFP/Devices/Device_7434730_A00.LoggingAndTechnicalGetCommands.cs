/*
 * Each method queries the device with one bus request and decodes the reply. The request is an
 * AEBusCmdData: mostly command 207 with a SubCommand that picks the query, otherwise commands 208,
 * 212, 214 or 215. The method writes its selector bytes, sends the request through Comm.Execute,
 * and returns at once on a nonzero result, usually leaving its ref outputs as the caller passed
 * them. On success, fields are read from ReceivedData at fixed offsets with BitConverter, which
 * uses host byte order. Internal and communication logging share subcommands 21, 22 and 24 and
 * differ only in the leading selector (0 or 1). The two log-content readers page the device
 * themselves, while the sweep log and config file readers return one page per call and leave
 * paging to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using VFP;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using AECommLibrary;
using System.Text;

namespace VFP.Devices
{
	partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing,
	                                        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
	                                        IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
	                                        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
	                                        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
	                                        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
	                                        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
	                                        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
	                                        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
	                                        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
	                                        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
	                                        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
	                                        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
	                                        IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
	                                        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
	                                        IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
	                                        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
	                                        IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
	                                        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
	                                        ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton,
	                                        IAutoRunDualPulsing, IAutoRun
	{
		// Sends the source as a ushort and reads two signed 16-bit values from the reply: gain at
		// offset 0 and offset at offset 2.
		public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			#region GetUserCardDCBiasInputGainOffset
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 17;
			busMsg.WriteUShort(source);

			// A nonzero code is passed straight back to the caller and gain and offset keep their
			// incoming values; the other getters here follow the same rule.
			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			gain = BitConverter.ToInt16(busMsg.ReceivedData, 0);
			offset = BitConverter.ToInt16(busMsg.ReceivedData, 2);

			return result;
			#endregion
		}

		// Subcommand 21 takes two selector bytes: the first picks the log (0 here, 1 in the
		// communication variants) and the second picks the setting (0 enabled, 3 memory mode, 4
		// memory buffer mode, 5 process status mask).
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
		{
			#region GetInternalLoggingEnabled
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(0);
			busMsg.WriteByte(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// BitConverter.ToBoolean yields true for any nonzero first byte, not only for 1.
			enabled = BitConverter.ToBoolean(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Same request as GetInternalLoggingEnabled but with log selector 1.
		public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
		{
			#region GetCommunicationLoggingEnabled
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(1);
			busMsg.WriteByte(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			enabled = BitConverter.ToBoolean(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Setting selector 3; the reply carries a 32-bit unsigned value at offset 0.
		public virtual int GetInternalLoggingMemoryMode(ref uint mode)
		{
			#region GetInternalLoggingMemoryMode
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(0);
			busMsg.WriteByte(3);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Log selector 1 with setting selector 3, decoded the same way as the internal variant.
		public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
		{
			#region GetCommunicationLoggingMemoryMode
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(1);
			busMsg.WriteByte(3);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Setting selector 4; the reply is a 32-bit unsigned value at offset 0.
		public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
		{
			#region GetInternalLoggingMemoryBufferMode
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(0);
			busMsg.WriteByte(4);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Log selector 1 with setting selector 4.
		public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
		{
			#region GetCommunicationLoggingMemoryBufferMode
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(1);
			busMsg.WriteByte(4);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Setting selector 5; it is requested here only for the internal log.
		public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
		{
			#region GetInternalLoggingProcessStatusMask
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 21;
			busMsg.WriteByte(0);
			busMsg.WriteByte(5);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mask = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Subcommand 22 with a first ushort of 0 asks for the event list; the second ushort is
		// sent as 0.
		public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
		{
			#region GetInternalLoggingEventList
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 22;	
			busMsg.WriteUShort(0);
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// The list is cleared only after a successful reply, so on a failed request the
			// caller's previous contents remain.
			eventList.Clear();

			// The reply holds a 16-bit count followed by one byte per event; for example a count
			// of 3 takes the bytes at offsets 2, 3 and 4.
			ushort numEvents = BitConverter.ToUInt16(busMsg.ReceivedData, 0);
			for (int index = 2; index < numEvents + 2; ++index)
			{
				eventList.Add(busMsg.ReceivedData[index]);
			}

			return result;
			#endregion
		}

		// Subcommand 22 with a first ushort of 1 asks for the configuration of the event number
		// sent in the second ushort.
		public virtual int GetInternalLoggingEventConfiguration(
			ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents,
			ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
		{
			#region GetInternalLoggingEventConfiguration
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 22;
			busMsg.WriteUShort(1);
			busMsg.WriteUShort(eventNumber);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// Byte 0 of the reply is not read; the enabled flag is byte 1 and is true for any
			// nonzero value.
			enabled = BitConverter.ToBoolean(busMsg.ReceivedData, 1);
			polarity = busMsg.ReceivedData[2];
			timeBase = busMsg.ReceivedData[3];
			preTriggerEvents = busMsg.ReceivedData[4];
			postTriggerEvents = busMsg.ReceivedData[5];
			rfLoggingMode = busMsg.ReceivedData[6];
			// Offset 7 gives how many command records follow, up to 255, starting at offset 8.
			byte numCommands = busMsg.ReceivedData[7];

			commands.Clear();

			int index = 8;
			byte loggingMode;
			byte commandLength;
			byte[] data;
			// Each record is a logging-mode byte, a length byte, then that many data bytes. For
			// example the bytes 02 03 AA BB CC 01 00 at offset 8 give (2, [AA BB CC]) and then (1,
			// []).
			for (int i = 0; i < numCommands; ++i)
			{
				loggingMode = busMsg.ReceivedData[index];
				++index;
				commandLength = busMsg.ReceivedData[index];
				++index;
				data = new byte[commandLength];

				// A zero length still yields an empty array in the tuple; the guard only skips the
				// copy and leaves the index where it is.
				if (commandLength > 0)
				{
					Array.Copy(busMsg.ReceivedData, index, data, 0, commandLength);
					index += commandLength;
				}

				commands.Add(new Tuple<byte, byte[]>(loggingMode, data));
			}

			return result;
			#endregion
		}

		// Subcommand 23 selects the interface with one ushort: 1 here, 2 for the flash port, 4 for
		// Ethernet.
		public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
		{
			#region GetCommunicationInterfaceColdfireHostPortEnabled
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 23;
			busMsg.WriteUShort(1);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// Only a reply value of exactly 1 counts as enabled; 0, 2 or any other value gives
			// false.
			enabled = BitConverter.ToUInt16(busMsg.ReceivedData, 0) == 1;

			return result;
			#endregion
		}

		// Interface selector 2, decoded the same way as the host port query.
		public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
		{
			#region GetCommunicationInterfaceColdfireFlashPortEnabled
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 23;
			busMsg.WriteUShort(2);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			enabled = BitConverter.ToUInt16(busMsg.ReceivedData, 0) == 1;

			return result;
			#endregion
		}

		// Interface selector 4, decoded the same way as the host port query.
		public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
		{
			#region GetCommunicationInterfaceEthernetPortEnabled
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 23;
			busMsg.WriteUShort(4);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			enabled = BitConverter.ToUInt16(busMsg.ReceivedData, 0) == 1;

			return result;
			#endregion
		}

		// Reads the whole internal log by requesting pages of subcommand 24 with log selector 0,
		// then splits the combined bytes into entries.
		public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
		{
			#region GetInternalDataLogContents
			ushort page = 0;
			ushort lastPage = 0;
			// The list is cleared before any request, so a failure on any page returns the error
			// code with an empty list and discards the pages already read.
			logEntries.Clear();
			List<byte> totalLogBytes = new List<byte>();

			// The do-while always fetches page 0 first. The last-page number is re-read from every
			// reply, so if page 0 reports 2 as last, pages 0, 1 and 2 are fetched.
			do
			{
				AEBusCmdData busMsg = new AEBusCmdData(207);
				busMsg.SubCommand = 24;
				busMsg.WriteUShort(0);
				busMsg.WriteUShort(page);

				int result = Comm.Execute(busMsg, true);
				if (result != 0)
				{
					return result;
				}

				lastPage = BitConverter.ToUInt16(busMsg.ReceivedData, 2);
				// Each page has a 6-byte header; only its bytes 2-3 (last page) are used, and
				// everything after offset 6 up to ReceivedDataLength is payload.
				for (int index = 6; index < busMsg.ReceivedDataLength; ++index)
				{
					totalLogBytes.Add(busMsg.ReceivedData[index]);
				}

				++page;
			} while (page <= lastPage);

			int start = 0;
			int end = 0;
			logEntries.Clear();

			// If every page carried an empty payload, the method succeeds with no entries.
			if (totalLogBytes.Count == 0)
			{
				return 0;
			}

			// An entry runs from one 0xFF byte to just before the next. Searching from start + 1
			// skips the 0xFF at start itself. For example the bytes FF 10 20 FF 30 give entries
			// (0, 3) and (3, 2).
			while (true)
			{
				end = totalLogBytes.IndexOf(0xFF, start + 1);
				// IndexOf returns -1 when no later 0xFF exists, and any match is at least start +
				// 1, so end > 0 means a match was found.
				if (end > 0)
				{
					logEntries.Add(new DataLogEntry(totalLogBytes, start, end - start));
				}
				else
				{
					// The tail after the last 0xFF becomes the final entry. If the data does not
					// begin with 0xFF, the first entry still starts at index 0.
					logEntries.Add(new DataLogEntry(totalLogBytes, start, totalLogBytes.Count - start));
					break;
				}

				start = end;
			}

			return 0;
			#endregion
		}

		// Same paging and 0xFF splitting as GetInternalDataLogContents, with log selector 1.
		public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
		{
			#region GetCommunicationLogContents
			ushort page = 0;
			ushort lastPage = 0;
			// Cleared up front, so an error on any page leaves the list empty.
			logEntries.Clear();
			List<byte> totalLogBytes = new List<byte>();

			do
			{
				AEBusCmdData busMsg = new AEBusCmdData(207);
				busMsg.SubCommand = 24;
				busMsg.WriteUShort(1);
				busMsg.WriteUShort(page);

				int result = Comm.Execute(busMsg, true);
				if (result != 0)
				{
					return result;
				}

				// The last-page value is refreshed from each reply, so the loop follows what the
				// device reports.
				lastPage = BitConverter.ToUInt16(busMsg.ReceivedData, 2);
				for (int index = 6; index < busMsg.ReceivedDataLength; ++index)
				{
					totalLogBytes.Add(busMsg.ReceivedData[index]);
				}

				++page;
			} while (page <= lastPage);

			int start = 0;
			int end = 0;
			logEntries.Clear();

			if (totalLogBytes.Count == 0)
			{
				return 0;
			}

			// Splits at 0xFF bytes exactly as in the internal log reader, ending with the tail
			// after the last one.
			while (true)
			{
				end = totalLogBytes.IndexOf(0xFF, start + 1);
				if (end > 0)
				{
					logEntries.Add(new DataLogEntry(totalLogBytes, start, end - start));
				}
				else
				{
					logEntries.Add(new DataLogEntry(totalLogBytes, start, totalLogBytes.Count - start));
					break;
				}

				start = end;
			}

			return 0;
			#endregion
		}

		// Fetches one sweep log page per call; the caller passes the page and uses the returned
		// lastPage to decide whether to request more.
		public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
		{
			#region GetSweepLogContents
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 27;
			busMsg.WriteUShort(page);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// Reply header: bytes 2-3 give the last page and bytes 4-5 give the payload length;
			// bytes 0-1 are not read.
			lastPage = BitConverter.ToUInt16(busMsg.ReceivedData, 2);
			ushort numBytes = BitConverter.ToUInt16(busMsg.ReceivedData, 4);
			// Adding the 6-byte header turns the payload length into an end offset; a payload of
			// 24 bytes ends at 30, so entries start at 6, 14 and 22.
			numBytes += 6;

			int index = 6;

			long ticks;
			float current;
			ushort voltage;

			entries.Clear();

			// Each entry is 8 bytes: a 32-bit tick count, a signed 16-bit current and an unsigned
			// 16-bit voltage.
			for (; index < numBytes; index += 8)
			{
				// The 32-bit raw value is widened to long so that multiplying by DDSClockFrequency
				// does not overflow.
				ticks = BitConverter.ToUInt32(busMsg.ReceivedData, index);
				ticks *= DDSClockFrequency;
				// Adding 2^31 before dividing by 2^32 rounds to the nearest integer. With raw 2^31
				// and a clock of 3, the product is 1.5 x 2^32, the sum is 2 x 2^32, and the result
				// is 2.
				ticks += 0x80000000L;
				ticks /= 0x100000000L;

				// The current is a signed Q15 fraction: 16384 gives 0.5 and -32768 gives -1.0, so
				// the range is [-1, 1).
				current = (float)(BitConverter.ToInt16(busMsg.ReceivedData, index + 4) / Math.Pow(2, 15));
				voltage = BitConverter.ToUInt16(busMsg.ReceivedData, index + 6);

				entries.Add(new SweepLogEntry(ticks, current, voltage));
			}

			return result;
			#endregion
		}

		// Subcommand 29 takes the source followed by two zero ushorts and returns the offset as a
		// ushort at reply offset 0.
		public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
		{
			#region GetCEXPhaseOffsetCalibration
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 29;
			busMsg.WriteUShort(source);
			busMsg.WriteUShort(0);
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			offset = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Subcommand 39 sends the FPGA selection and then the register offset; the register value
		// is the ushort at reply offset 0.
		public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
		{
			#region GetDCSectionFPGARegister
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 39;
			busMsg.WriteUShort(fpgaSelection);
			busMsg.WriteUShort(offset);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			value = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;

			#endregion
		}

		// Subcommand 48 with a zero argument; the status is a 16-bit value at offset 0.
		public virtual int GetNonVolatileFaultStatus(ref ushort status)
		{
			#region GetNonVolatileFaultStatus
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 48;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			status = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;

			#endregion
		}
		/*CEX*/
		public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
		{
			#region GetCEXOutputAmplitudeScaleFactor
			// Subcommand 50 sends only the source, unlike subcommands 29 and 51, which add two
			// zero ushorts.
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 50;
			busMsg.WriteUShort(source);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			scaleFactor = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Subcommand 51 uses the same three-ushort request layout as GetCEXPhaseOffsetCalibration.
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			#region GetCEXOutputPhaseCalibrationValue
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 51;
			busMsg.WriteUShort(source);
			busMsg.WriteUShort(0);
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			value = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Subcommands 66, 67 and 68 each take a zero argument and return one ushort at offset 0:
		// voltage, current and power in turn.
		public virtual int GetDCVoltage(ref ushort voltage)
		{
			#region GetDCVoltage
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 66;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			voltage = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Same layout as GetDCVoltage with subcommand 67.
		public virtual int GetDCCurrent(ref ushort current)
		{
			#region GetDCCurrent
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 67;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			current = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Same layout as GetDCVoltage with subcommand 68.
		public virtual int GetDCPower(ref ushort power)
		{
			#region GetDCPower
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 68;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			power = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		// Replaces the caller's array with a new one sized from the reply, so any array passed in
		// is not reused.
		public virtual int GetDCLatchedFaultLog(ref ushort[] data)
		{
			#region GetDCLatchedFaultLog
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 69;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// The word count is the reply length divided by 2 with integer division, so an odd
			// trailing byte is dropped; a 9-byte reply gives 4 words.
			data = new ushort[busMsg.ReceivedDataLength / 2];

			for (int i = 0; i < data.Length; ++i)
			{
				data[i] = BitConverter.ToUInt16(busMsg.ReceivedData, i * 2);
			}

			return result;
			#endregion
		}

		// Subcommand 225 sends startEntry. The reply's bytes 0-1 overwrite startEntry and bytes
		// 4-5 give nextEntry, which a caller can send back to read further. Bytes 2-3 are not
		// read.
		public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
		{
			#region GetConfigErrorLog
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 225;
			busMsg.WriteUShort(startEntry);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			startEntry = BitConverter.ToUInt16(busMsg.ReceivedData, 0);
			nextEntry = BitConverter.ToUInt16(busMsg.ReceivedData, 4);

			entries.Clear();

			// The text after the 6-byte header is decoded with Encoding.Default, whose code page
			// depends on the runtime and host.
			string errorStatusMsg = Encoding.Default.GetString(busMsg.ReceivedData, 6, busMsg.ReceivedDataLength - 6);

			int index = 0;
			// The loop splits at ':' while one remains, then at '.'. For example "A: B. C" gives
			// "A" and then "B". Text after the last delimiter is dropped, and a delimiter at
			// position 0 of the remainder ends parsing because the index must be greater than 0.
			while (true)
			{
				index = errorStatusMsg.IndexOf(':');
				if (index > 0)
				{
					entries.Add(errorStatusMsg.Substring(0, index).Trim());
					errorStatusMsg = errorStatusMsg.Substring(index + 1);
				}
				else
				{
					index = errorStatusMsg.IndexOf('.');
					if (index > 0)
					{
						entries.Add(errorStatusMsg.Substring(0, index).Trim());
						errorStatusMsg = errorStatusMsg.Substring(index + 1);
					}
					else
					{
						break;
					}
				}
			}

			return result;
			#endregion
		}

		// A buffer smaller than 248 bytes is replaced with a new 248-byte array; a larger one is
		// reused, and bytes past the copied payload keep their earlier contents.
		public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
		{
			#region GetConfigFileData
			if (data.Length < 248)
			{
				data = new byte[248];
			}

			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 228;
			busMsg.WriteUShort(startByte);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// A reply shorter than its 6-byte header is reported as -1, a code of this method's
			// own rather than one from Comm.
			if (busMsg.ReceivedDataLength < 6)
			{
				return -1;
			}

			// startByte, pageLength and nextByte come back from the reply; passing nextByte as the
			// next startByte moves to the next chunk.
			startByte = BitConverter.ToUInt16(busMsg.ReceivedData, 0);
			pageLength = BitConverter.ToUInt16(busMsg.ReceivedData, 2);
			nextByte = BitConverter.ToUInt16(busMsg.ReceivedData, 4);

			// The copy length comes from ReceivedDataLength minus the header, not from pageLength.
			Array.Copy(busMsg.ReceivedData, 6, data, 0, busMsg.ReceivedDataLength - 6);

			return result;
			#endregion
		}

		public virtual int GetConfigFileLength(ref uint length)
		{
			#region GetConfigFileLength
			// Subcommand 229 returns the config file length as a 32-bit unsigned value at offset
			// 0.
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 229;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			length = BitConverter.ToUInt32(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		public virtual int GetConfigEraseStatus(ref ushort status)
		{
			#region GetConfigEraseStatus
			// Subcommand 230 returns a 16-bit erase status at offset 0.
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 230;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			status = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		public virtual int GetCalibrationMode(ref ushort mode)
		{
			#region GetCalibrationMode
			// Subcommand 249 returns a 16-bit mode at offset 0.
			AEBusCmdData busMsg = new AEBusCmdData(207);
			busMsg.SubCommand = 249;
			busMsg.WriteUShort(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			mode = BitConverter.ToUInt16(busMsg.ReceivedData, 0);

			return result;
			#endregion
		}

		public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
		{
			#region GetMeasurementCorrectionFactors

			// Command 208 has no SubCommand; it takes the source and matrix bytes and returns
			// eight signed 16-bit values at offsets 0 through 14, in parameter order.
			AEBusCmdData busMsg = new AEBusCmdData(208);
			busMsg.WriteByte(source);
			busMsg.WriteByte(matrix);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			realK11 = BitConverter.ToInt16(busMsg.ReceivedData, 0);
			realK12 = BitConverter.ToInt16(busMsg.ReceivedData, 2);
			realK21 = BitConverter.ToInt16(busMsg.ReceivedData, 4);
			realK22 = BitConverter.ToInt16(busMsg.ReceivedData, 6);
			reacK11 = BitConverter.ToInt16(busMsg.ReceivedData, 8);
			reacK12 = BitConverter.ToInt16(busMsg.ReceivedData, 10);
			reacK21 = BitConverter.ToInt16(busMsg.ReceivedData, 12);
			reacK22 = BitConverter.ToInt16(busMsg.ReceivedData, 14);

			return result;

			#endregion
		}

		// All three outputs are zeroed first, so out parameters are assigned even when the request
		// fails.
		public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
		{
			#region GetSerialPortParameters
			address = 0;
			rate = 0;
			serialInterface = 0;

			// Command 212 takes the port number and returns address, rate and interface as the
			// first three reply bytes.
			AEBusCmdData busMsg = new AEBusCmdData(212);
			busMsg.WriteByte(serialPort);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			address = busMsg.ReceivedData[0];
			rate = busMsg.ReceivedData[1];
			serialInterface = busMsg.ReceivedData[2];

			return result;
			#endregion
		}

		public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
		{
			#region GetMaskedFaultCodeList
			// Unlike most getters here, the list is cleared before the request, so a failure
			// returns an empty list.
			faultList.Clear();
			AEBusCmdData busMsg = new AEBusCmdData(214);
			busMsg.WriteByte(0);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			// Reads 16-bit codes while at least two bytes remain; a 5-byte reply yields codes from
			// offsets 0 and 2, and the last byte is ignored.
			for (int i = 0; i < busMsg.ReceivedDataLength - 1; i += 2)
			{
				faultList.Add(BitConverter.ToUInt16(busMsg.ReceivedData, i));
			}

			return result;
			#endregion
		}

		public virtual int GetTime(out RTC Time)
		{
			#region GetTime
			// Time is assigned before the request so the out parameter has a value on the error
			// path.
			Time = default(RTC);

			// Command 215 carries no arguments; the reply's first seven bytes map in order to
			// seconds, minutes, hours, day of week, day, month and year.
			AEBusCmdData busMsg = new AEBusCmdData(215);

			int result = Comm.Execute(busMsg, true);
			if (result != 0)
			{
				return result;
			}

			Time.Seconds = busMsg.ReceivedData[0];
			Time.Minutes = busMsg.ReceivedData[1];
			Time.Hours = busMsg.ReceivedData[2];
			Time.DayOfWeek = busMsg.ReceivedData[3];
			Time.Day = busMsg.ReceivedData[4];
			Time.Month = busMsg.ReceivedData[5];
			Time.Year = busMsg.ReceivedData[6];

			return result;
			#endregion
		}
	}
}
