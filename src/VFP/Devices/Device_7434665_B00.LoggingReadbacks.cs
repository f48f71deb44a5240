/*
 * Reads device settings and readings over the bus, one command per method. Each method builds an
 * AEBusCmdData from a command index, usually with a technical subcommand and argument words. It
 * runs the command through Comm.Execute and returns a non-OK result as is, so ref outputs keep the
 * caller's values unless noted. On success it decodes fields at fixed byte offsets of ReceivedData
 * with BitConverter. The internal and communication log readers differ: they request numbered
 * chunks until the reported count is reached, join the payloads and split the bytes into entries
 * at 0xFF markers. The sweep log reader scales each frequency word with DDSClockFrequency.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AECommLibrary;

using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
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
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
	partial class Device_7434665_B00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode
			, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnition, IFastIgnitionTuning, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IDualPulsingParamConsolidated, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButton
		{
			//IPerformanceMonitorStatistics
			public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
			{
				// Asks only for the power statistics data selection. The reply is a packed run of
				// 32-bit values, one per statistic.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetPerformanceMonitorStatistics;
				cmd.WriteUShort((ushort)TechGetPerfMonitorStatisticsArgs.DataSelect_PowerStatistics);
				int result = Comm.Execute(cmd, true);

				if (result != Result_OK) 
				{
					return result;
				}

				// The caller's array is replaced only when it holds fewer elements than the reply
				// has 32-bit values. The replacement is sized by the byte count, so 16 received
				// bytes give a 16-element array of which the loop fills elements 0 to 3. A long
				// enough caller array is reused, and elements past the received values keep their
				// earlier contents.
				if (statistics.Length < cmd.ReceivedDataLength/sizeof(uint))
				{
					statistics = new uint[cmd.ReceivedDataLength];
				}

				// i counts bytes and i / sizeof(uint) gives the element index, so byte offset 8
				// fills element 2.
				for(int i = 0; i < cmd.ReceivedDataLength; i += sizeof(uint))
				{
					statistics[i / sizeof(uint)] = BitConverter.ToUInt32(cmd.ReceivedData, i);
				}

				return result;
			}

			//IFastDAQ
			public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
			{
				// The payload is a zero word, a zero 32-bit value, the address and then the offset
				// widened to 32 bits. Only the first 16 bits of the reply are returned.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte) TechSubCmd.GetMemoryValue;
				cmd.WriteUShort(0);
				cmd.WriteUInt(0);
				cmd.WriteUInt(address);
				cmd.WriteUInt(offset);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}	
				value = BitConverter.ToUInt16(cmd.ReceivedData,0);
				return result;
			}

			//IFanAirFlow
			public virtual int GetAirFlow(ref float airFlow)
			{
				// Only Fan0 is queried, so any other fan's airflow is not read here.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetAirFlow;
				cmd.WriteUShort((ushort)TechGetAirFlowArgs.Fan0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// The raw 16-bit reading is widened to float with no scaling applied.
				airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
			{
				// One request with the Phase0 argument returns all three phases. The three phases
				// come back as consecutive 16-bit values at byte offsets 0, 2 and 4.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetACLineVoltages;
				cmd.WriteUShort((ushort)TechGetAcLineVoltagesArgs.Phase0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				phase2 = BitConverter.ToUInt16(cmd.ReceivedData, sizeof(ushort));
				phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 2 * sizeof(ushort));
				return result;
			}

			public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
			{
				// Four more methods follow the same pattern and differ only in subcommand. Each
				// sends the source word and reads a signed 16-bit gain at byte 0 and a signed
				// 16-bit offset at byte 2. This one uses the generic channel subcommand, not one
				// named for the setpoint input.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetUserCardChannelGainOffset;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
				offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
				return result;
			}

			public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
			{
				// Same request and layout as the setpoint input version, for the forward power
				// channel.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetUserCardForwardPowerGainOffset;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
				offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
				return result;
			}

			public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
			{
				// Same request and layout as the setpoint input version, for the reflected power
				// channel.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetUserCardReflectedPowerGainOffset;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
				offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
				return result;
			}

			public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
			{
				// Same request and layout as the setpoint input version, for the delivered power
				// channel.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetUserCardDeliveredPowerGainOffset;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
				offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
				return result;
			}

			public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
			{
				// Same request and layout as the setpoint input version, for the DC bias input
				// channel.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetUserCardDCBiasInputGainOffset;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
				offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
				return result;
			}

			//IInternalLogging
			public virtual int GetInternalLoggingEnabled(ref bool enabled)
			{
				// GetLoggingSettings takes two single-byte arguments: which log, then which
				// parameter. The eight logging-setting readers differ only in that pair and in how
				// the reply is decoded.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.InternalLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogEnabled);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// BitConverter.ToBoolean treats any nonzero first byte as true.
				enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.CommLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogEnabled);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetInternalLoggingMemoryMode(ref uint mode)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.InternalLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogMemoryMode);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// Memory mode, buffer mode and status mask replies are decoded as 32-bit unsigned
				// values from byte 0.
				mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.CommLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogMemoryMode);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.InternalLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogMemoryBufferMode);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.CommLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogMemoryBufferMode);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				return result;
			}

			public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetLoggingSettings;
				cmd.WriteByte((byte)AEBusComm.LogID.InternalLog);
				cmd.WriteByte((byte)AEBusComm.LogParamID.LogProcessStatusMask);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// The mask is read only for the internal log. No communication-log version appears
				// here.
				mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);
				return result;
			}
			//ILoggingEvent
			public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.LoggingEvents;
				// The reply starts with a 16-bit event count, followed by one byte per event.
				cmd.WriteUShort((ushort)TechLoggingEventIndex.GetNumberOfCompressedEvents);
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// The list is cleared only after a successful reply, so on failure the caller's
				// list is left as it was.
				eventList.Clear();

				ushort numberOfEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				// The loop runs from byte 2 to count + 2, so a count of 3 copies bytes 2, 3 and 4.
				for (int i = 2; i < numberOfEvents + 2; i++)
				{
					eventList.Add(cmd.ReceivedData[i]);
				}

				return result;
			}
			public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, 
												ref bool enabled,
												ref byte polarity,
												ref byte timeBase,
												ref byte preTriggerEvents,
												ref byte postTriggerEvents,
												ref byte rfLoggingMode,
												ref List<Tuple<byte, byte[]>> commands)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.LoggingEvents;
				// The event number selects which event's configuration the device returns.
				cmd.WriteUShort((ushort)TechLoggingEventIndex.GetEventConfig);
				cmd.WriteUShort((ushort)eventNumber);
				int result = Comm.Execute(cmd, true);

				if (result != Result_OK)
				{
					return result;
				}

				// Byte 0 of the reply is not decoded. The enabled flag is byte 1 (any nonzero
				// value means true), and bytes 2 to 6 hold the five single-byte settings in the
				// order assigned.
				enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
				polarity = cmd.ReceivedData[2];
				timeBase = cmd.ReceivedData[3];
				preTriggerEvents = cmd.ReceivedData[4];
				postTriggerEvents = cmd.ReceivedData[5];
				rfLoggingMode = cmd.ReceivedData[6];

				// Byte 7 holds the action count, and the action records start at byte 8.
				byte numberOfActions = cmd.ReceivedData[7];
				// Like the event list, the commands list is cleared only after a successful reply.
				commands.Clear();
				int iterator = 8;

				// Each record is a subcommand byte, a length byte and that many data bytes. For
				// example, 0x10, 0x02, a, b at byte 8 yields (0x10, [a, b]), and the next record
				// starts at byte 12.
				for (int i = 0; i < numberOfActions; i++)
				{
					byte subCommand = cmd.ReceivedData[iterator];
					iterator++;
					byte commandDataLength = cmd.ReceivedData[iterator];
					iterator++;

					byte[] commandData = new byte[commandDataLength];
					// A zero length gives an empty array, and the iterator then points just past
					// the length byte, at the next record.
					if (commandDataLength > 0)
					{
						Array.Copy(cmd.ReceivedData, iterator, commandData, 0, commandDataLength);
						iterator += commandDataLength;
					}

					commands.Add(new Tuple<byte, byte[]>(subCommand, commandData));
				}

				return result;
			}

			//ICommunicationLogging
			public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.EndPointFeatures;
				// The three endpoint-feature readers each send one selector word and read a 16-bit
				// flag.
				cmd.WriteUShort((ushort)TechEndPointFeaturesArgs.GetIsColdfireHostPortEnabled);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// The flag is true only when the value is exactly 1, so 2 reads as false. This is
				// stricter than the ToBoolean decoding used for the logging settings.
				enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
				return result;
			}
			public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.EndPointFeatures;
				cmd.WriteUShort((ushort)TechEndPointFeaturesArgs.GetIsColdfireFlashPortEnabled);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
				return result;
			}
			public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.EndPointFeatures;
				cmd.WriteUShort((ushort)TechEndPointFeaturesArgs.GetIsEthernetPortEnabled);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;
				return result;
			}
			public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
			{
				// The chunk index starts at 0. numChunks is read back from every reply and the
				// loop runs while chunk <= numChunks, so it acts as the last chunk index: a
				// reported 2 fetches chunks 0, 1 and 2.
				ushort chunk = 0;
				ushort numChunks = 0;
				logEntries.Clear();

				//Receive the entire log
				List<byte> dataLog = new List<byte>();
				do
				{
					AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
					cmd.SubCommand = (byte)TechSubCmd.GetLogs;
					cmd.WriteUShort((ushort)AEBusComm.LogID.InternalLog);
					cmd.WriteUShort(chunk);
					// A failure part way through returns that result with logEntries already
					// cleared and the chunks received so far discarded.
					int result = Comm.Execute(cmd, true);
					if (result != Result_OK)
					{
						return result;
					}
					//Add the chunk to the end of the log
					numChunks = BitConverter.ToUInt16(cmd.ReceivedData, 2);
					for (int i = 6; i < cmd.ReceivedDataLength; i++)
					{
						dataLog.Add(cmd.ReceivedData[i]);
					}

					chunk++;
				}
				while (chunk <= numChunks);

				//Break the data log into individual log entries
				int startPosition = 0;
				int endPosition = 0;
				logEntries.Clear();

				// A log with no data bytes returns OK with an empty entry list.
				if (dataLog.Count == 0)
				{
					return Result_OK;
				}

				do
				{
					//Look for the end position
					endPosition = dataLog.IndexOf(0xFF, startPosition + 1);
					// The search starts at index 1 or later, so any match is greater than 0. A
					// result of -1 means no marker remains.
					if (endPosition > 0)
					{ 
						logEntries.Add(new DataLogEntry(dataLog, startPosition, endPosition - startPosition));
					}
					else
					{
						// With no further marker, the last entry takes all remaining bytes. The
						// first entry starts at 0 whether or not byte 0 is 0xFF.
						logEntries.Add(new DataLogEntry(dataLog, startPosition, dataLog.Count - startPosition));
						break;
					}

					//Iterate to the next log
					startPosition = endPosition;

				}
				while (true);

				return Result_OK;
			}

			public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
			{
				// Same chunk-joining and 0xFF splitting as the internal log reader, but requesting
				// the communication log.
				ushort chunk = 0;
				ushort numChunks = 0;
				logEntries.Clear();

				//Receive the entire log
				List<byte> dataLog = new List<byte>();
				do
				{
					AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
					cmd.SubCommand = (byte)TechSubCmd.GetLogs;
					cmd.WriteUShort((ushort)AEBusComm.LogID.CommLog);
					cmd.WriteUShort(chunk);
					int result = Comm.Execute(cmd, true);
					if (result != Result_OK)
					{
						return result;
					}
					//Add the chunk to the end of the log
					numChunks = BitConverter.ToUInt16(cmd.ReceivedData, 2);
					for (int i = 6; i < cmd.ReceivedDataLength; i++)
					{
						dataLog.Add(cmd.ReceivedData[i]);
					}

					chunk++;
				}
				while (chunk <= numChunks);

				//Break the data log into individual log entries
				int startPosition = 0;
				int endPosition = 0;
				logEntries.Clear();

				if (dataLog.Count == 0)
				{
					return Result_OK;
				}

				do
				{
					//Look for the end position
					endPosition = dataLog.IndexOf(0xFF, startPosition + 1);
					if (endPosition > 0)
					{
						logEntries.Add(new DataLogEntry(dataLog, startPosition, endPosition - startPosition));
					}
					else
					{
						logEntries.Add(new DataLogEntry(dataLog, startPosition, dataLog.Count - startPosition));
						break;
					}

					//Iterate to the next log
					startPosition = endPosition;

				}
				while (true);

				return Result_OK;
			}

			// ISweepLog
			public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetSweepLog;
				cmd.WriteUShort(page);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}

				// Bytes 2 and 3 give the last page number. Bytes 4 and 5 give the entry data
				// length in bytes, since the loop steps through it 8 bytes at a time.
				lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
				ushort numEntries = BitConverter.ToUInt16(cmd.ReceivedData, 4);
				// Adding 6 turns the length into the end offset, because entry data starts at byte
				// 6. A length of 16 reads entries at bytes 6 and 14.
				numEntries += 6;
				int iterator = 6;

				// entries is cleared only after a successful reply, so on failure the caller's
				// list is unchanged.
				entries.Clear();
				for (; iterator < numEntries; iterator += 8)
				{
					// The 32-bit word is scaled by DDSClockFrequency / 2^32 using a 64-bit
					// product. Adding 2^31 before the division rounds to the nearest integer. A
					// word of 0x40000000 gives a quarter of DDSClockFrequency.
					long tempValue = ((long)BitConverter.ToUInt32(cmd.ReceivedData, iterator) * DDSClockFrequency + 0x80000000) / 0x100000000;
					// The signed 16-bit value is divided by 2^15, giving a fraction in [-1, 1).
					// For example, 16384 becomes 0.5 and -32768 becomes -1.
					float powerSetpoint = (float)(BitConverter.ToInt16(cmd.ReceivedData, iterator + 4) / Math.Pow(2, 15));
					// The reflected power value at entry byte 6 is passed on raw.
					ushort reflectedPower = BitConverter.ToUInt16(cmd.ReceivedData, iterator + 6);

					entries.Add(new SweepLogEntry(tempValue, powerSetpoint, reflectedPower));
				}

				return result;
			}

			public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
			{
				// The source word is followed by two zero words. Only the first 16 bits of the
				// reply are used.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetCEXPhaseOffsetCalibration;
				cmd.WriteUShort(source);
				cmd.WriteUShort(0);
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IDCSectionFPGA
			public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
			{
				// The FPGA selection and register offset are sent as two words, and the register
				// value is the first 16 bits of the reply.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetReadDCSectionFPGARegister;
				cmd.WriteUShort(fpgaSelection);
				cmd.WriteUShort(offset);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			public virtual int GetNonVolatileFaultStatus(ref ushort status)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				// Several parameterless reads here send a single zero argument word and take the
				// first 16 bits of the reply.
				cmd.SubCommand = (byte)TechSubCmd.GetNonVolatileFaultStatus;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
			{
				// Unlike the CEX phase offset and phase calibration requests, this one sends only
				// the source word, with no padding words.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetCEXOutputAmplitudeScaleFactor;
				cmd.WriteUShort(source);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
			{
				// The request layout matches the CEX phase offset read: the source word plus two
				// zero words.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetCEXOutputPhaseCalibrationValue;
				cmd.WriteUShort(source);
				cmd.WriteUShort(0);
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IBuckLEM
			public virtual int GetBuckLEMCurrent(ushort lem, ref ushort current)
			{
				// The lem argument selects which sensor's current is returned.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetBuckLEMCurrent;
				cmd.WriteUShort(lem);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IDCVoltageCurrent
			public virtual int GetDCVoltage(ref ushort voltage)
			{
				// The voltage, current and power reads differ only in subcommand. Each returns an
				// unscaled 16-bit value.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetIDCVoltage;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IDCVoltageCurrent
			public virtual int GetDCCurrent(ref ushort current)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetIDCCurrent;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IDCVoltageCurrent
			public virtual int GetDCPower(ref ushort power)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetIDCPower;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}
			//IDCFaultLog
			public virtual int GetDCLatchedFaultLog(ref ushort[] data)
			{
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetDCLatchedFaultLog;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}

				//Calculate the fault log size based on the size of the data returned
				//Regardless of size, it will be an array of 2-byte entries
				data = new UInt16[cmd.ReceivedDataLength / 2];

				//Copy the data
				for (int i = 0; i < data.Length; i++)
				{
					data[i] = BitConverter.ToUInt16(cmd.ReceivedData, i*2);
				}

				return result;
			}
			public virtual int GetCalibrationMode(ref ushort mode)
			{
				// The calibration mode reply is a single 16-bit value.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnical);
				cmd.SubCommand = (byte)TechSubCmd.GetCalibrationMode;
				cmd.WriteUShort(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
				return result;
			}

			//IMeasurementCorrectionFactors
			public virtual int GetMeasurementCorrectionFactors(byte source,
																byte matrix,
																ref short realK11,
																ref short realK12,
																ref short realK21,
																ref short realK22,
																ref short reacK11,
																ref short reacK12,
																ref short reacK21,
																ref short reacK22)
			{
				// This uses its own command index with no subcommand. The two argument bytes are
				// the source and the matrix.
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnicalMeasurement);
				cmd.WriteByte(source);
				cmd.WriteByte(matrix);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}

				// The reply holds eight signed 16-bit values at offsets 0 to 14: the four realK
				// values, then the four reacK values, each set in K11, K12, K21, K22 order.
				realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
				realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
				realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
				realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
				reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
				reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
				reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
				reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

				return result;
			}

			//ISerialPort
			public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
			{
				// Out parameters must be set before any return, so they are zeroed first. On
				// failure the caller receives zeros, not its old values.
				address = (byte)0;
				rate = (byte)0;
				serialInterface = (byte)0;
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexConfigSerialPort);
				cmd.WriteByte(serialPort);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// Bytes 0, 1 and 2 of the reply hold the address, rate and interface for the
				// requested port.
				address = cmd.ReceivedData[0];
				rate = cmd.ReceivedData[1];
				serialInterface = cmd.ReceivedData[2];
				return result;
			}

			//IMaskedFaultsNV
			public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
			{
				// The list is cleared before the request, unlike the event readers, so a failed
				// call leaves it empty.
				faultList.Clear();
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexTechnicalMaskedFaults);
				cmd.WriteByte(0);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// Stopping at ReceivedDataLength - 1 ignores an odd trailing byte. A 5-byte reply
				// yields values from offsets 0 and 2.
				for (int iterator = 0; iterator < cmd.ReceivedDataLength-1; iterator += 2)
				{
					faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, iterator));
				}
				return result;
			}

			// IRealTimeClock
			public virtual int GetTime(out RTC Time)
			{
				// A fresh RTC is created first, so on failure the caller gets a default instance.
				// The request carries no argument bytes.
				Time = new RTC();
				AEBusCmdData cmd = new AEBusCmdData((byte)Cmd_CmdIndex.CmdIndexConfigRealTimeClock);
				int result = Comm.Execute(cmd, true);
				if (result != Result_OK)
				{
					return result;
				}
				// Each field is one byte at the offset named by Cmd_CmdIndexConfigRtc, so the year
				// is also a single byte.
				Time.Seconds = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Seconds];
				Time.Minutes = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Minutes];
				Time.Hours = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Hours];
				Time.DayOfWeek = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_DayOfWeek];
				Time.Day = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Day];
				Time.Month = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Month];
				Time.Year = cmd.ReceivedData[(int)Cmd_CmdIndexConfigRtc.RTCOffset_Year];
				return result;
			}
		}
}
