/*
 * Reads device settings, calibration values, sensor readings and log contents over the AE bus.
 * Every method builds a fresh command 0xCF request, sets a SubCommand and a few selector fields,
 * and runs it through Comm.Execute. On a nonzero status the method returns that status at once and
 * leaves every ref output as the caller passed it. Otherwise the method decodes fixed offsets of
 * ReceivedData with BitConverter, which uses the host's byte order. The two log readers and the
 * sweep log reader parse variable-length payloads; the log readers also loop over several pages
 * inside one call.
 */
using System;
using System.Collections.Generic;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
	partial class Device_7434746_A00 : AEDevice,IPowerOnOff,IControlMode,ISetpointDualLevelPulsing,ISetpoint,IRegulationModeMultiLevelPulsing,IRegulationMode,IFrequencyReadoutSingleDualPulsing,IPowerReadoutSingleDualPulsing,IExternalReadbackBias,IUnitInfo,IGeneratorReadings,IFenneRo,IProcessStatus,IFaultsWarnings,IBasicViewDualPulsing,IBasicViewStandard,IWatchdog,IPowerLimitsCorrectionCoeff,IPowerLimits,INetwork,IFrequencyBasicMemoryAndRampingMultiLevelPulsing,IFrequencyBasicAndMemoryModeMultiLevelPulsing,IFrequencyBasicMultiLevelPulsing,IFrequencyBasic,IFrequencyBasicMemoryAndRampTime,IFrequencyBasicAndMemoryMode,ITuningParametersDualLevelPulsing,IGammaThresholdMultiLevelPulsing,IIgnitionMode,IFrequencyStepMultiLevelPulsing,IFrequencyStep,IFrequencyStepGain,IFrequencyTuningMode,IFrequencyTuningMaskTimeMultiLevelPulsing,ISweepParametersMultiLevelPulsing,IFrequencySkip,IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,IConfigurableIgnitionMultiLevelPulsing,IContinuousSweep,IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,IFastIgnitionTuningStepBoundsMultiLevelPulsing,IFastIgnitionTuningStepBounds,IFastIgnitionTuning,IFastIgnition,IModelBasedMultiLevelPulsingSteadyStateThreshold,IModelBasedMultiLevelPulsing,IModelBasedMultiLevelPulsingAE,IPulsingMode,IPulsingParametersTenthsSimultaneousSend,ISyncDelayDualPulsing,ISlaveDualPulsing,IPulsingOutput,IPulseSyncOutputDelay3,IPulseSyncOutputDelay1,IPulsingRamp,IPulseWarningErrorThresholdPSyncBurst,IPulseWarningErrorThreshold,IPulseWarningFaultStatus,IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,IMeasuredPulsingParameters,IPulseWarningFaultStatusPsyncBurst,IPulseMeasurementDelaysFreqMode,IPulsingCapabilities,IPSyncExpectedParameters,IPowerEdgeRampingDualPulsing,IFrequencyEdgeRampingDualPulsing,IPulseModulation,IPulseBoost,IPINReadOnly,IExtendedPINReadOnly,ISetPointRampingMultiLevelPulsing,IRampingMemoryConfigurationMode,IRampingMemoryMode,ISerialPort,IAutoStabilityExtendedMinusDAC,IAutoStability,IRecipe,IEditRecipeDualPulsingFinalOutput,IEditRecipeDualPulsing,IEditRecipe,IIMDControl,IArcConfigurationReflectedPowerThreshold,IArcConfiguration,IArcStatus,IArcConfigurationCustomExtendedBeforeFault,IArcConfigurationCustomExtended,IArcConfigurationCustom,IArcStatusCumulativeBeforeFault,IArcStatusCumulativeOnly,IRealTimeClock,IUserReadbackFilterConfig,IUserCardLowScale,IReflectedPowerTimer,ICexControl,IDeviceConfig,IUnlockedFaultLatchState,ISetpointConfigDualPulsingControl,IStateControlMethodOverride,IDualPulsingParamConsolidatedState0MaxOnTime,IReflectionCoefficient,ISyncTech,ILogging,ISmithChart,IMonitor,ICustomerInternalDataLogging,IStatisticsDisplay,IStatisticsParametersDualPulsingAcquisitionPercentMode,IFastDAQThresholdTriggersDebug,IFastDAQThresholdTriggers,IFastDAQ,IPINEdit,IExtendedPINEdit,ILoopOperationRFBiasSecondary,ILoopOperationRFBiasDrive,IDACSlider,IMotherboardOnboardADC,IUserCardADC,IDCSectionADC2,IDCSectionADC1,IRFCBoardADCControl,IMeasurementData,IMeasurementCorrectionFactors,IMaskedFaultsNVSetState,IMaskedFaultsNV,IRegisterEditorDualPulsing,IUserCardBase,IUserCardSetpointInput,IUserCardDCBiasInput,IForwardPowerDAC,IReflectedPowerDAC,IDeliveredPowerDAC,IOutputLatchData,IInputLatchData,IThermistorResistanceCorrection,IThermistorDeltaTemperature,IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,IThermistorDCRFColdplateHeatedAmbientCombiner,IAirFlowCFM,IPerformanceMonitorStatistics,IFanSpeed4SingleCommand,IFanOperation4,ILEDPanel,IDCVoltageOffsetCalibration,IDCCurrentOffsetCalibration,IPhaseOffsetCalibration,IOutputAmplitudeScaleFactor,IOutputPhaseCalibrationValue,IMeasurementDelayTimeDualPulsing,IEEPROMDigitalSignature,IEEPROM,IConfigFile,ITuningLogDualPulsing,ITuningLog,ISweepLog,IResetStatistics,IInternalLoggingWithStatus,IInternalLogging,ILoggingEvent,ICommunicationLogging,IDataLogging,IAutoRunDualPulsing,IAutoRun,IEasyButtonConfigFile,IEasyButton
	{
		// The request holds, in order: a 16-bit zero in the state slot, a 32-bit zero, the 32-bit
		// address, the 16-bit offset and a trailing 16-bit zero. Only the first two reply bytes
		// are decoded. This overload sends the same bytes as the one below called with state 0.
		public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0005;
			cmdData.WriteUShort((ushort)0);
			cmdData.WriteUInt((UInt32)0);
			cmdData.WriteUInt(address);
			cmdData.WriteUShort(offset);
			cmdData.WriteUShort((ushort)0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			value = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// Matches the overload above except that the caller's state fills the first 16-bit field.
		// The other fields are laid out the same way, so a device sees no difference between this
		// call with state 0 and the stateless overload.
		public virtual int GetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, ref UInt16 value)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0005;
			cmdData.WriteUShort((ushort)state);
			cmdData.WriteUInt((UInt32)0);
			cmdData.WriteUInt(address);
			cmdData.WriteUShort(offset);
			cmdData.WriteUShort((ushort)0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			value = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// The reply is decoded as an unsigned 16-bit integer and widened to float, so airFlow
		// never has a fractional part. On a little-endian host, reply bytes 0x2C 0x01 give 300.0.
		public virtual int GetAirFlow(UInt16 Inverter,ref float airFlow)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0008;
			cmdData.WriteUShort(Inverter);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			airFlow =  BitConverter.ToUInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// A single zero selector is sent. The three phases come back as consecutive unsigned
		// 16-bit words at byte offsets 0, 2 and 4, so the reply must carry at least six bytes.
		public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0009;
			cmdData.WriteUShort(0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			phase1 = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			phase2 = BitConverter.ToUInt16(cmdData.ReceivedData,2);
			phase3 = BitConverter.ToUInt16(cmdData.ReceivedData,4);
			return stat;
		}

		// This method and the three gain/offset readers after it, plus the DC-bias one, share one
		// shape. They send the source word and decode a signed gain at offset 0 and a signed
		// offset at offset 2. They differ only in SubCommand: 0x000C here, then 0x000D, 0x000E,
		// 0x000F and 0x0011.
		public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x000c;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			gain = BitConverter.ToInt16(cmdData.ReceivedData,0);
			offset = BitConverter.ToInt16(cmdData.ReceivedData,2);
			return stat;
		}

		public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x000d;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			gain = BitConverter.ToInt16(cmdData.ReceivedData,0);
			offset = BitConverter.ToInt16(cmdData.ReceivedData,2);
			return stat;
		}

		public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x000e;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			gain = BitConverter.ToInt16(cmdData.ReceivedData,0);
			offset = BitConverter.ToInt16(cmdData.ReceivedData,2);
			return stat;
		}

		public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x000f;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			gain = BitConverter.ToInt16(cmdData.ReceivedData,0);
			offset = BitConverter.ToInt16(cmdData.ReceivedData,2);
			return stat;
		}

		public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0011;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			gain = BitConverter.ToInt16(cmdData.ReceivedData,0);
			offset = BitConverter.ToInt16(cmdData.ReceivedData,2);
			return stat;
		}

		// Subcommand 0x0015 takes two selector bytes. Across these methods the first byte is 0 for
		// the internal log and 1 for the communication log. The second byte picks the item: 0
		// enabled, 3 memory mode, 4 buffer mode, 5 status mask. ToBoolean treats any nonzero first
		// byte as true.
		public virtual int GetInternalLoggingEnabled(ref Boolean enabled)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(0);
			cmdData.WriteByte(0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			enabled = BitConverter.ToBoolean(cmdData.ReceivedData,0);
			return stat;
		}

		// Same item selector (0) as the internal-log reader but with log selector 1.
		public virtual int GetCommunicationLoggingEnabled(ref Boolean enabled)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(1);
			cmdData.WriteByte(0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			enabled = BitConverter.ToBoolean(cmdData.ReceivedData,0);
			return stat;
		}

		// The mode is decoded as a full 32-bit word, so the reply needs at least four bytes.
		public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(0);
			cmdData.WriteByte(3);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			mode = BitConverter.ToUInt32(cmdData.ReceivedData,0);
			return stat;
		}

		// Log selector 1 with item selector 3 mirrors the internal memory-mode read.
		public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(1);
			cmdData.WriteByte(3);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			mode = BitConverter.ToUInt32(cmdData.ReceivedData,0);
			return stat;
		}

		// Item selector 4; the decoding is the same as for the memory mode.
		public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(0);
			cmdData.WriteByte(4);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			mode = BitConverter.ToUInt32(cmdData.ReceivedData,0);
			return stat;
		}

		// Log selector 1 with item selector 4.
		public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(1);
			cmdData.WriteByte(4);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			mode = BitConverter.ToUInt32(cmdData.ReceivedData,0);
			return stat;
		}

		// Item selector 5 is read here only for the internal log; the result is a 32-bit mask.
		public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0015;
			cmdData.WriteByte(0);
			cmdData.WriteByte(5);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			mask = BitConverter.ToUInt32(cmdData.ReceivedData,0);
			return stat;
		}

		// The request sends two zero words; the first word is 0 here and 1 in the
		// event-configuration reader below. The reply is a 16-bit count at offset 0 followed by
		// that many bytes.
		public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0016;
			cmdData.WriteUShort((ushort)0);
			cmdData.WriteUShort((ushort)0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}

			// The list is cleared only after a successful exchange, so a failed call leaves the
			// caller's previous entries in place.
			eventList.Clear();
			UInt16 dataLength = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			// Data bytes start after the 2-byte count. A count of 3 copies bytes 2, 3 and 4. A
			// count of 0 leaves the list empty.
			for(int cnt = 2; cnt < dataLength + 2; cnt++)
			{
				eventList.Add(cmdData.ReceivedData[cnt]);
			}

			return stat;
		}

		// The request sends first word 1 and the event number. The reply holds a byte at 0 that is
		// not decoded, then enabled at 1, five single-byte settings at 2 to 6, and a command count
		// at 7. After those come the variable-length command records.
		public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber,ref Boolean enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte,byte[]>> commands)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0016;
			cmdData.WriteUShort(1);
			cmdData.WriteUShort(eventNumber);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}

			enabled = BitConverter.ToBoolean(cmdData.ReceivedData,1);
			polarity = cmdData.ReceivedData[2];
			timeBase = cmdData.ReceivedData[3];
			preTriggerEvents = cmdData.ReceivedData[4];
			postTriggerEvents = cmdData.ReceivedData[5];
			rfLoggingMode = cmdData.ReceivedData[6];
			// This byte counts command records, not bytes. Each record's size comes from its own
			// length byte.
			byte dataLength = cmdData.ReceivedData[7];
			commands.Clear();
			// Each record is one code byte, one length byte and then that many data bytes, and ndx
			// walks across them. With count 2 and bytes [0x10,2,a,b,0x11,0] from offset 8: the
			// first record uses 8 to 11, the second has length 0, and ndx ends at 14.
			int ndx = 8;
			for(int cnt = 0; cnt < dataLength; cnt++)
			{
				byte cmdCode = cmdData.ReceivedData[ndx]; ndx += 1;
				byte subCmdLength = cmdData.ReceivedData[ndx]; ndx += 1;
				byte[] data = new byte[subCmdLength];
				// A zero-length record still adds a tuple, carrying an empty array rather than
				// null.
				if(subCmdLength > 0)
				{
					Array.Copy(cmdData.ReceivedData,ndx,data,0,subCmdLength);
					ndx += subCmdLength;
				}
				commands.Add(new Tuple<byte, byte[]>(cmdCode,data));
			}
			
			return stat;
		}

		// Subcommand 0x0017 takes one selector word. The value 1 is used here, 2 for the flash
		// port and 4 for the Ethernet port. The reply counts as enabled only when the word is
		// exactly 1, so 0, 2 or any other value gives false.
		public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref Boolean enabled)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0017;
			cmdData.WriteUShort(1);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			enabled = (BitConverter.ToUInt16(cmdData.ReceivedData,0) == 1) ? true : false;
			return stat;
		}

		// Selector 2; the reply is decoded the same way as for the host port.
		public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref Boolean enabled)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0017;
			cmdData.WriteUShort(2);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			enabled = (BitConverter.ToUInt16(cmdData.ReceivedData,0) == 1) ? true : false;
			return stat;
		}

		// Selector 4; the reply is decoded the same way as for the host port.
		public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref Boolean enabled)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0017;
			cmdData.WriteUShort(4);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			enabled = (BitConverter.ToUInt16(cmdData.ReceivedData,0) == 1) ? true : false;
			return stat;
		}

		// The log is fetched page by page and then split into entries. logEntries is cleared
		// first, so a failure on any page returns that status with an empty list. Any bytes
		// already gathered are dropped.
		public virtual int GetInternalDataLogContents(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
		{
			UInt16 currentPage = 0;
			UInt16 lastPage = 0;
			logEntries.Clear();
			List<byte> logContents = new List<byte>();
			do
			{
				AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
				// The first word is 0 for this log and 1 in the communication-log reader. The
				// second word is the page to fetch, starting at 0.
				cmdData.SubCommand = 0x0018;
				cmdData.WriteUShort(0);
				cmdData.WriteUShort(currentPage);
				int stat = Comm.Execute(cmdData,true);
				if(stat!=0)
				{
					return stat;
				}
				// Every reply refreshes lastPage from bytes 2 and 3, and the loop keeps going
				// while currentPage <= lastPage. A device reporting lastPage 2 is asked for pages
				// 0, 1 and 2.
				lastPage = BitConverter.ToUInt16(cmdData.ReceivedData,2);
				// The first six reply bytes are a page header. Only bytes from offset 6 up to
				// ReceivedDataLength are log content.
				for(int cnt = 6; cnt < cmdData.ReceivedDataLength; cnt++)
				{
					logContents.Add(cmdData.ReceivedData[cnt]);
				}

				currentPage++;
			}while(currentPage <= lastPage);

			int prevFFNdx = 0;
			int ffNdx = 0;
			logEntries.Clear();
			// If no page carried any content, the method succeeds with no entries.
			if(logContents.Count == 0)
			{
				return 0;
			}
			// 0xFF marks the start of each entry, and an entry runs up to, but not including, the
			// next 0xFF. The search starts one past the previous marker so the same marker is not
			// found again. For [FF a b FF c], the entries are (0,3) and (3,2).
			do
			{
				ffNdx = logContents.IndexOf(0xff,prevFFNdx+1);
				// IndexOf returns -1 when no marker remains, and a found index is at least 1
				// because the search starts there. So this test separates the last entry from the
				// rest.
				if(ffNdx > 0)
				{
					logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(logContents,prevFFNdx,ffNdx - prevFFNdx));
				}
				else
				{
					// The last entry takes everything from the last marker to the end of the
					// buffer, then the split ends.
					logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(logContents,prevFFNdx,logContents.Count - prevFFNdx));
					break;
				}
				prevFFNdx = ffNdx;
			}while(true);

			return 0;
		}

		// Same paging and 0xFF splitting as GetInternalDataLogContents. The only difference is
		// that the first request word is 1, not 0.
		public virtual int GetCommunicationLogContents(ref List<VFP.Forms.DataLogging.DataLogEntry> logEntries)
		{
			UInt16 currentPage = 0;
			UInt16 lastPage = 0;
			logEntries.Clear();
			List<byte> logContents = new List<byte>();
			do
			{
				AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
				cmdData.SubCommand = 0x0018;
				// Log selector 1 for the communication log.
				cmdData.WriteUShort(1);
				cmdData.WriteUShort(currentPage);
				int stat = Comm.Execute(cmdData,true);
				if(stat!=0)
				{
					return stat;
				}
				// lastPage is re-read from each reply, exactly as in the internal-log reader.
				lastPage = BitConverter.ToUInt16(cmdData.ReceivedData,2);
				for(int cnt = 6; cnt < cmdData.ReceivedDataLength; cnt++)
				{
					logContents.Add(cmdData.ReceivedData[cnt]);
				}

				currentPage++;
			}while(currentPage <= lastPage);

			int prevFFNdx = 0;
			int ffNdx = 0;
			logEntries.Clear();
			if(logContents.Count == 0)
			{
				return 0;
			}
			do
			{
				// Entries are split at 0xFF markers in the same way as for the internal log.
				ffNdx = logContents.IndexOf(0xff,prevFFNdx+1);
				if(ffNdx > 0)
				{
					logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(logContents,prevFFNdx,ffNdx - prevFFNdx));
				}
				else
				{
					logEntries.Add(new VFP.Forms.DataLogging.DataLogEntry(logContents,prevFFNdx,logContents.Count - prevFFNdx));
					break;
				}
				prevFFNdx = ffNdx;
			}while(true);

			return 0;
		}

		// One zero word is sent, and the status comes back as a single unsigned 16-bit word.
		public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0019;
			cmdData.WriteUShort(0);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			RfDriveStatus = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// Unlike the data-log readers, this method fetches one page per call. The caller passes
		// the page and uses the lastPage output to decide whether to ask for more. Reply bytes 2
		// and 3 give lastPage, bytes 4 and 5 give the payload length, and 8-byte records start at
		// offset 6.
		public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x001B;
			cmdData.WriteUShort(page);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			lastPage = BitConverter.ToUInt16(cmdData.ReceivedData,2);
			UInt16 dataLength = BitConverter.ToUInt16(cmdData.ReceivedData,4);
			// The 6-byte header is added so that dataLength becomes an end index into
			// ReceivedData. A payload length of 16 yields records at offsets 6 and 14.
			dataLength += 6;
			int ndx = 6;
			// Entries are cleared only after a successful exchange.
			entries.Clear();
			while(ndx < dataLength)
			{
				// The unsigned 32-bit field is scaled by DDSClockFrequency / 2^32. Adding 2^31
				// before the division rounds to the nearest integer. For example, a raw value of
				// 2^30 with a clock of 100000000 gives 25000000.
				long phaseAccumulator = (BitConverter.ToUInt32(cmdData.ReceivedData,ndx) * (long)DDSClockFrequency + 0x080000000)/0x0100000000;
				// The signed 16-bit field is divided by 2^15, so it falls in [-1, 1). For example,
				// 16384 gives 0.5 and -32768 gives -1.0.
				float frequency = (float)((float)(BitConverter.ToInt16(cmdData.ReceivedData,ndx+4))/Math.Pow(2,15));
				// The last two bytes of each record are passed on unchanged as the detectors word.
				UInt16 detectors = BitConverter.ToUInt16(cmdData.ReceivedData,ndx+6);
				entries.Add(new VFP.Forms.SweepLog.SweepLogEntry(phaseAccumulator, frequency, detectors));
				ndx += 8;
			}
			
			return stat;
		}

		// The two zero words fill the request out to the length it has in a write. Only the first
		// reply word is decoded.
		public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x001D;
			cmdData.WriteUShort(source);
			cmdData.WriteUShort(0); //does not matter for read
			cmdData.WriteUShort(0); //does not matter for read
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			offset = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// Min and max come back as unsigned words at offsets 0 and 2, addressed by the caller's
		// source selector.
		public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency,ref UInt16 MaxFrequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x001E;
			cmdData.WriteUShort(source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData,2);
			return stat;
		}

		// This method shares subcommand 0x001E with GetRFBiasDACCalValues but translates the
		// source. Source 0 becomes selector 2, and any other value, not just 1, becomes selector
		// 3.
		public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency,ref UInt16 MaxFrequency)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x001E;
			if(source == 0)
			{
				cmdData.WriteUShort(2);
			}
			else
			{
				cmdData.WriteUShort(3);
			}
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData,0);
			MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData,2);
			return stat;
		}

		// Both the source and thermistor words are sent. The correction is decoded as a signed
		// 16-bit value.
		public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0020;
			cmdData.WriteUShort(Source);
			cmdData.WriteUShort(Thermistor);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			ResistanceCorrection = BitConverter.ToInt16(cmdData.ReceivedData,0);
			return stat;
		}

		// The reply is a signed 32-bit fixed-point value. Dividing by 65536 and then multiplying
		// by 256 scales it by 1/256 overall. A raw 6400 gives 25.0 and a raw -512 gives -2.0.
		public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0021;
			cmdData.WriteUShort(Source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			Int32 ThermistorDeltaTempRaw = BitConverter.ToInt32(cmdData.ReceivedData,0);
			ThermistorDeltaTemperature = (Int32) ThermistorDeltaTempRaw;
			ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float) 0x10000;
			ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float) Math.Pow(2, 8);
			return stat;
		}

		// ReceivedData is passed whole, from offset 0 through ReceivedDataLength, to
		// ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2. The result is cast to
		// float.
		public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
		{
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)0xCF);
			cmdData.SubCommand = 0x0022;
			cmdData.WriteUShort(Source);
			int stat = Comm.Execute(cmdData,true);
			if(stat!=0)
			{
				return stat;
			}
			OffsetValue = (float) VFP.Tools.ByteTools.ByteArrayToFixedPoint(cmdData.ReceivedData,0,cmdData.ReceivedDataLength,14,2);
			return stat;
		}
	}
}
