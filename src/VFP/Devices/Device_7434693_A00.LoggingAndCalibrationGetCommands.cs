/*
 * Reads status, logs, calibration values, configuration data and clock time from the device over
 * the AE bus, one method per query. Each method builds an AEBusCmdData for command 207 (0xCF) with
 * a subcommand, or for command 0xD0, 0xD4, 0xD6 or 0xD7, and writes any arguments. It then runs
 * the request through Comm.Execute with logging and returns the error code at once if the call
 * fails. Otherwise it decodes the fields from ReceivedData at fixed offsets with BitConverter. The
 * two log readers fetch every page in one call. The sweep log, config error log and config file
 * readers return one page per call, and the caller feeds the returned page or position back in.
 */
#region Using directives
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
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
using VFP.Forms.Statistics;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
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
using VFP.Tools;

#endregion

namespace VFP.Devices
{
	internal partial class Device_7434693_A00 : AEDevice,
		// Forms.Main
		IBasicViewStandard, IBasicViewDualPulsing,
		// Forms.Main.Input
		IControlMode, IRegulationMode, IRegulationModeMultiLevelPulsing, ISetpoint, ISetpointDualLevelPulsing, IPowerOnOff,
		// Forms.Main.Readout
		IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
		// Forms.Main.Info
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		// Forms.Configuration
		IWatchdog,
		IPowerLimits, IPowerLimitsCorrectionCoeff,
		INetwork,
		IFrequencyBasic, IFrequencyBasicAndMemoryMode, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IIgnitionMode, IFrequencyTuningMode, IFrequencySkip, IContinuousSweep, IFastIgnition, IFastIgnitionTuning, IFastIgnitionTuningStepBounds, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasicMemoryAndRampTime, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyStepMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, ITuningParametersDualLevelPulsing,
		IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IModelBasedMultiLevelPulsingSteadyStateThreshold,
		IPulsingMode,
		IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulsingRamp,
		IPulsingParametersTenthsSimultaneousSend, IMeasuredPulsingParametersPsyncBurstOutputDelays,
		IPulseWarningFaultStatus, IPulseWarningFaultStatusPsyncBurst, IPulseWarningErrorThreshold, IPulseWarningErrorThresholdPSyncBurst,  IPulseMeasurementDelaysFreqMode,
		IPulsingOutput, IPSyncExpectedParameters,
		IPulseSyncOutputDelay1, IPulseSyncOutputDelay3,
		ISyncDelayDualPulsing, ISlaveDualPulsing,
		IPulseModulation,
		IPINReadOnly, IExtendedPINReadOnly,
		IPulsingCapabilities, IMeasuredPulsingParameters,
		ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
		ISerialPort,
		IAutoStability,
		IAutoStabilityExtendedMinusDAC,
		IRecipe, IEditRecipeDualPulsing, IEditRecipeDualPulsingFinalOutput, IEditRecipe,
		IUnlockedFaultLatchState,
		IIMDControl,
		IPulseBoost,
		ISetpointConfigDualPulsingControl,
		IArcConfiguration, IArcConfigurationReflectedPowerThreshold, IArcStatus,
		ICexControl,
		IRealTimeClock,
		IUserReadbackFilterConfig, IUserCardLowScale,
		IDualPulsingParamConsolidatedState0MaxOnTime,
		// Forms.Logging
		ILogging,
		// Forms.SmithChart
		ISmithChart,
		IReflectionCoefficient,
		IReflectedPowerTimer,
		// Forms.Monitor
		IMonitor,
		// Forms.DataLogging
		ICustomerInternalDataLogging,
		// Forms.Statistics
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		// Forms.FastDAQ
		IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
		// Forms.Technical
		ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		// Forms.Technical.PIN
		IPINEdit, IExtendedPINEdit,
		// Forms.Technical.Data
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		IMotherboardOnboardADC, IUserCardADC,
		IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
		IDCSectionADC1, IDCSectionADC2,
		IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput,
		IInputLatchData, IOutputLatchData,
		IDeliveredPowerDAC, IReflectedPowerDAC, IForwardPowerDAC,
		IRFControlThermistor, IColdplateWaterThermistor, IAmbientControlThermistor,
		IMeasurementCorrectionFactors, IMeasurementData,
		// Forms.Technical.Fan
		IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel,

		IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IRFCBoardADCControl,
		ISyncTech,
		IMeasurementDelayTimeDualPulsing,
		IMaskedFaultsNVSetState,
		IRegisterEditorDualPulsing,
		
		// Forms.EEPROM
		IEEPROM, IEEPROMDigitalSignature,

		// Forms.ConfigFileEditor
		IConfigFile,
		IDeviceConfig,

		//Forms.Statistics
		IResetStatistics,
		
		// Forms.TuningLog
		ITuningLog, ITuningLogDualPulsing,

		// // Forms.SweepLog
		ISweepLog,

		// Logging
		IDataLogging, ICommunicationLogging,
		ILoggingEvent, IInternalLogging, IInternalLoggingWithStatus

		// Forms.AutoRun
		, IAutoRun
		, IAutoRunDualPulsing
		
		//Forms.EasyButton
		, IEasyButton
		, IEasyButtonConfigFile
	{
		#region IInternalLogging Members

		// Requests pages 0 through maxPages with subcommand 0x18 and log selector 0, and joins
		// each reply's payload into one buffer. The buffer is then split into entries at 0xFF
		// bytes. For example, the buffer [FF,a,b,FF,c] yields entry (start 0, length 3) and then
		// entry (start 3, length 2). Each entry after the first begins with its own 0xFF marker.
		public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
		{
			// maxPages is only known after the first reply, so the do-while always sends at least
			// one request.
			ushort page   = 0;
			ushort maxPages = 0;

			// The list is cleared before any request, so a failed page returns with an empty list
			// even if earlier pages arrived.
			logEntries.Clear();
			List<byte> logData = new List<byte>();

			do
			{
				AEBusCmdData abc = new AEBusCmdData(207);
				abc.SubCommand = 0x18;
				abc.WriteUShort(0);	// internal log
				abc.WriteUShort(page);

				int retval = Comm.Execute(abc, true);
				if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

				// Reply bytes 2-3 give the last page index; it is re-read from every reply, so the
				// latest reply decides when the loop stops.
				maxPages = BitConverter.ToUInt16(abc.ReceivedData, 2);

				// Bytes 0-5 are the reply header. Only bytes up to ReceivedDataLength are copied,
				// not the whole ReceivedData array.
				for( int x = 6; x < abc.ReceivedDataLength; x++ )
				{
					logData.Add(abc.ReceivedData[x]);
				}

				page++;
			}while ( page <= maxPages );

			int nextPos  = 0;
			int lastPos  = 0;
			logEntries.Clear();
			// An empty buffer returns no entries rather than a single zero-length entry.
			if(logData.Count == 0)
			{
				return AEDeviceParseCodes.AE_NoError;
			}
			while(true)
			{
				// The search starts one past lastPos so the marker that opened the current entry
				// is not found again. The result is therefore either -1 or at least 1, which is
				// what the > 0 test relies on.
				nextPos = logData.IndexOf(0xFF, lastPos + 1);					// if we 're not at the end of the log, len is the difference between the next pos and our last pos
				if ( nextPos > 0 )
				{
					// The length runs from this entry's start up to, but not including, the next
					// marker.
					logEntries.Add(new DataLogEntry(logData, lastPos, nextPos - lastPos));
				}
				else	// if we've hit the end of our log...
				{
					// With no further marker, the rest of the buffer becomes the final entry. A
					// buffer with no 0xFF after index 0 becomes one entry.
					logEntries.Add(new DataLogEntry(logData, lastPos, logData.Count - lastPos));
					break;				// ...bail out.
				}
				lastPos = nextPos;
			}
			return AEDeviceParseCodes.AE_NoError;
		}

		#endregion

		#region ICommunicationLogging Members

		// Same paging and 0xFF splitting as GetInternalDataLogContents; the only difference is log
		// selector 1 in the request.
		public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
		{
			ushort page   = 0;
			ushort maxPages = 0;

			logEntries.Clear();
			List<byte> logData = new List<byte>();

			do
			{
				AEBusCmdData abc = new AEBusCmdData(207);
				abc.SubCommand = 0x18;
				abc.WriteUShort(1);	// communication log
				abc.WriteUShort(page);

				int retval = Comm.Execute(abc, true);
				if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

				maxPages = BitConverter.ToUInt16(abc.ReceivedData, 2);

				for( int x = 6; x < abc.ReceivedDataLength; x++ )
				{
					logData.Add(abc.ReceivedData[x]);
				}

				page++;
			}while ( page <= maxPages );

			int nextPos   = 0;
			int lastPos = 0;
			logEntries.Clear();
			if(logData.Count == 0)
			{
				return AEDeviceParseCodes.AE_NoError;
			}
			while(true)
			{
				nextPos = logData.IndexOf(0xFF, lastPos + 1);					// if we 're not at the end of the log, len is the difference between the next pos and our last pos
				if ( nextPos > 0 )
				{
					logEntries.Add(new DataLogEntry(logData, lastPos, nextPos - lastPos));
				}
				else	// if we've hit the end of our log...
				{
					logEntries.Add(new DataLogEntry(logData, lastPos, logData.Count - lastPos));
					break;				// ...bail out.
				}
				lastPos = nextPos;
			}
			return AEDeviceParseCodes.AE_NoError;
		}

		#endregion

		#region IMonitor Members

		// Subcommand 0x19 with a fixed argument of 0; the status is the first two reply bytes.
		public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
		{

			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x19;
			abc.WriteUShort(0);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			RfDriveStatus = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		#endregion

		#region ISweepLog Members

		// Reads one sweep log page per call; the caller steps page up to the returned lastPage.
		// The reply holds the last page at bytes 2-3, a payload byte count at bytes 4-5, and then
		// 8-byte entries from byte 6.
		public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x1B;
			abc.WriteUShort(page);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			lastPage = BitConverter.ToUInt16(abc.ReceivedData, 2);
			ushort maxoffset = BitConverter.ToUInt16(abc.ReceivedData, 4);
			// Adding the 6-byte header turns the byte count into an end offset. For example, a
			// count of 16 reads entries at offsets 6 and 14.
			maxoffset += 6;

			int offset = 6;
			entries.Clear();
			for( ; offset < maxoffset ; offset += 8)
			{
				// The raw 32-bit tuning word is scaled by DDSClockFrequency / 2^32. Adding 2^31
				// before the integer division rounds to the nearest value. With a clock of
				// 100,000,000 and a raw value of 2^30, the result is 25,000,000.
				long freq = (long)(((long)BitConverter.ToUInt32(abc.ReceivedData, offset) * DDSClockFrequency + (long)Math.Pow(2, 31)) / (long)Math.Pow(2, 32));
				// A signed 16-bit value divided by 32768, so it lies from -1 up to just under 1.
				// For example, 16384 gives 0.5.
				float gamma = (float)(BitConverter.ToInt16(abc.ReceivedData, offset + 4) / Math.Pow(2f, 15f));
				ushort state = BitConverter.ToUInt16(abc.ReceivedData, offset + 6);
				entries.Add(new SweepLogEntry(freq, gamma, state));
			}
			return retval;
		}

		#endregion

		#region IPhaseOffsetCalibration Members

		// Sends the source, a 0 to select a read, and a placeholder value word. The offset is the
		// first two reply bytes.
		public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x1D;
			abc.WriteUShort(source);
			abc.WriteUShort(0);		// zero: read the offset value
			abc.WriteUShort(0);		// 16 bit value

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			offset = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		#endregion

		#region IRFBiasDACCalValue Members

		// Subcommand 0x1E with the source passed through unchanged. Reply bytes 0-1 and 2-3 are
		// returned as MinFrequency and MaxFrequency.
		public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x1E;
			abc.WriteUShort(source);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			MinFrequency = BitConverter.ToUInt16(abc.ReceivedData, 0);
			MaxFrequency = BitConverter.ToUInt16(abc.ReceivedData, 2);
			return retval;
		}

		// Uses the same subcommand 0x1E as GetRFBiasDACCalValues, but maps source 0 to selector 2
		// and any other source to selector 3. Both source 1 and source 5 send 3.
		public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x1E;
			if(source == 0)
				abc.WriteUShort(2);
			else
				abc.WriteUShort(3);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			MinFrequency = BitConverter.ToUInt16(abc.ReceivedData, 0);
			MaxFrequency = BitConverter.ToUInt16(abc.ReceivedData, 2);
			return retval;
		}

		#endregion

		#region IDCVoltageOffsetCalibration Members

		// The entire reply is converted by ByteTools.ByteArrayToFixedPoint with the same format
		// arguments GetDCCurrentOffset uses.
		public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x22;
			abc.WriteUShort(Source);			// 0 = motherboard ADC, 1 = DAC card ADC

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(abc.ReceivedData, 0, abc.ReceivedDataLength, 14, 2);
			return retval;
		}

		#endregion

		#region IDCCurrentOffsetCalibration Members

		// Same decoding as GetDCVoltageOffset; only the subcommand (0x23) differs.
		public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x23;
			abc.WriteUShort(Source);			// 0 = motherboard ADC, 1 = DAC card ADC

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(abc.ReceivedData, 0, abc.ReceivedDataLength, 14, 2);
			return retval;
		}

		#endregion

		#region IMaskedFaultsNV Members
		
		// The status is the first two reply bytes, returned without masking or conversion.
		public virtual int GetNonVolatileFaultStatus(ref ushort status)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x30;
			abc.WriteUShort(0);			// read the NV fault mask

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			status = BitConverter.ToUInt16(abc.ReceivedData, 0);
			
			
			return retval;
		}

		#endregion

		#region ICEXOutputAmplitudeScaleFactor Members

		// Subcommand 0x32 with the source; the scale factor is the first two reply bytes,
		// unscaled.
		public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x32;
			abc.WriteUShort(source);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			scaleFactor = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		#endregion

		#region ICEXOutputPhaseCalibrationValue Members

		// The reply's first two bytes are returned as the calibration value.
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x33;
			abc.WriteUShort(source);
			abc.WriteUShort(0);			// get cal value
			abc.WriteUShort(0);			// 16 bit phase value, not care for read cal cmd
			
			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			value = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		#endregion

		#region GetMeasurementDelayTime
		// The state is narrowed to ushort, so out-of-range values wrap; for example, -1 is sent as
		// 65535. The delay is a 4-byte unsigned value.
		public virtual int GetActualMeasurementDelayTime(int state, ref uint delay)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x34;
			abc.WriteUShort((ushort)state);			// state
			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			delay = BitConverter.ToUInt32(abc.ReceivedData, 0);
			return retval;
		}
		#endregion
	
		#region IDCSection Members

		// Subcommand 0x42 with a fixed 0 argument. The raw 16-bit reading is returned without
		// scaling.
		public virtual int GetDCVoltage(ref ushort voltage)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x42;			// read the DC voltage
			abc.WriteUShort(0);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			voltage = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		// Same pattern as GetDCVoltage with subcommand 0x43.
		public virtual int GetDCCurrent(ref ushort current)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x43;			// read the DC current
			abc.WriteUShort(0);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			current = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}


		// Same pattern as GetDCVoltage with subcommand 0x44.
		public virtual int GetDCPower(ref ushort power)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x44;			// read the DC power
			abc.WriteUShort(0);

			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			power = BitConverter.ToUInt16(abc.ReceivedData, 0);
			return retval;
		}

		#endregion

		#region IRegisterEditorFastDAQ Members

		// Sends the same request as GetFastDAQDebugChannelVariable with channel 0, so the mode and
		// the channel 0 variable are one reply value.
		public virtual int GetFastDAQDebugMode(ref ushort mode)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x4E;
			abc.WriteUShort(0);
			int retval = Comm.Execute(abc, true);			// Execute command with logging.
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			mode = BitConverter.ToUInt16(abc.ReceivedData, 0);

			return retval;
		}


		// The channel number is the only argument to subcommand 0x4E; the variable is the first
		// two reply bytes.
		public virtual int GetFastDAQDebugChannelVariable(ushort channel, ref ushort variable)
		{
			AEBusCmdData abc = new AEBusCmdData(207);
			abc.SubCommand = 0x4E;
			abc.WriteUShort(channel);
			int retval = Comm.Execute(abc, true);			// Execute command with logging.
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

			variable = BitConverter.ToUInt16(abc.ReceivedData, 0);

			return retval;
		}
		#endregion

		#region IConfigErrorLog
		// Reads one block of the config error log starting at startEntry. Reply bytes 0-1
		// overwrite startEntry and bytes 4-5 give nextEntry, which the caller passes back for the
		// next block. Bytes 2-3 are not read.
		public virtual int GetConfigErrorLog(ref List<String> entries, ref ushort startEntry, ref ushort nextEntry)
		{
		    AEBusCmdData abc = new AEBusCmdData(207);
            abc.SubCommand = 0xE1;
            abc.WriteUShort(startEntry);
            
            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
            
            startEntry = BitConverter.ToUInt16(abc.ReceivedData, 0);
            nextEntry  = BitConverter.ToUInt16(abc.ReceivedData, 4);
            entries.Clear();
            
            // The text after the 6-byte header is decoded with the platform's default encoding.
            string log = System.Text.Encoding.Default.GetString(abc.ReceivedData, 6, abc.ReceivedDataLength - 6);
            int locDelim = 0;
            
            // Splits at each ':' first, and at '.' only once no ':' remains, trimming every piece.
            // "E1: E2: last." gives "E1", "E2" and "last". Text after the final delimiter, as in
            // "A:B", is not added.
            while (true) 
      		{
      			locDelim = log.IndexOf(':');
      			// A delimiter at position 0 is not treated as a split because the test is > 0.
      			if (locDelim > 0) 
      			{
      				entries.Add( log.Substring(0, locDelim).Trim());
      				log = log.Substring(locDelim + 1);
      			}
      			else
      			{
      			    locDelim = log.IndexOf('.');
      			    if (locDelim > 0) 
        			{
        				entries.Add( log.Substring(0, locDelim).Trim());
        				log = log.Substring(locDelim + 1);
        			}
      			    else
      			        break;
      			} // End:if else
      		} // End:while
			return retval;
		}
		#endregion
		
    #region EEPROM Data
        #region Configuration

		// Returns one page of the config file read from startByte. The reply header gives the
		// actual start, the page length and the next position, and the caller passes nextByte back
		// as startByte.
		public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
        {
            // The buffer is replaced only when it is too small, which is why it is passed by ref.
            // A larger buffer keeps any old bytes past the copied payload.
            if ( data.Length < 248 ) data = new byte[248];
            AEBusCmdData abc               = new AEBusCmdData(207);
            abc.SubCommand                 = 0xE4;
            abc.WriteUShort(startByte);

            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
            // A reply shorter than the 6-byte header returns -1 and leaves the ref values
            // unchanged.
            if(abc.ReceivedDataLength < 6)
            {
                return -1;
            }

            startByte = BitConverter.ToUInt16(abc.ReceivedData, 0);
            pageLength = BitConverter.ToUInt16(abc.ReceivedData, 2);
            nextByte = BitConverter.ToUInt16(abc.ReceivedData, 4);

            // The payload is copied to the start of data; its length is ReceivedDataLength minus
            // the header.
            Array.Copy(abc.ReceivedData, 6, data, 0, abc.ReceivedDataLength - 6);

            return retval;
        }

		// Subcommand 0xE5; the length is read as a 4-byte unsigned value.
		public virtual int GetConfigFileLength(ref uint length)
        {
            AEBusCmdData abc = new AEBusCmdData(207);
            abc.SubCommand   = 0xE5;
            abc.WriteUShort(0);

            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

            length = BitConverter.ToUInt32(abc.ReceivedData, 0);

            return retval;
        }

        // Subcommand 0xE6; the status is the first two reply bytes.
        public virtual int GetConfigEraseStatus(ref ushort status)
        {
            AEBusCmdData abc = new AEBusCmdData(207);
            abc.SubCommand   = 0xE6;
            abc.WriteUShort(0);

            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

            status = BitConverter.ToUInt16(abc.ReceivedData, 0);

            return retval;
        }

        #endregion ConfigFile

        #region ICalibration Members

		// 0xCF is the same command 207 used by the other methods here; subcommand 0xF9 selects the
		// mode read.
		public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData abc = new AEBusCmdData(0xCF);
            abc.SubCommand   = 0xF9;
            abc.WriteUShort(0);

            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

            mode = BitConverter.ToUInt16(abc.ReceivedData, 0);
  
            return retval;
        }

        #endregion

        #region IMeasurementCorrectionFactors Members

		// Command 0xD0 takes no subcommand, only two byte arguments. The 16-byte reply holds eight
		// signed 16-bit values: the four real values at offsets 0-6, then the four reac values at
		// offsets 8-14.
		public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,
                                                           ref short realK11, ref short realK12, ref short realK21, ref short realK22,
                                                           ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData abc = new AEBusCmdData(0xD0);
            abc.WriteByte(source);
            abc.WriteByte(matrix);

            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

            realK11 = BitConverter.ToInt16(abc.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(abc.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(abc.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(abc.ReceivedData, 6);

            reacK11 = BitConverter.ToInt16(abc.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(abc.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(abc.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(abc.ReceivedData, 14);
            return retval;
        }

        #endregion

        #region Serial Port Interface Settings

        // The out values are zeroed first so they are assigned even when Execute fails. On success
        // they come from reply bytes 0, 1 and 2.
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            address         = 0;
            rate            = 0;
            serialInterface = 0;

            AEBusCmdData abc = new AEBusCmdData(0xD4);

            abc.WriteByte(serialPort);
            int retval = Comm.Execute(abc, true);
            if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;

            address = abc.ReceivedData[0];
            rate = abc.ReceivedData[1];
            serialInterface = abc.ReceivedData[2];

            return retval;
        }
        #endregion

		#region IMaskedFaultsNV
		
		// The list is cleared before the request, so on failure it comes back empty.
		public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
		{
			faultList.Clear();
			AEBusCmdData abc = new AEBusCmdData(0xD6);
			abc.WriteByte(0);	// get the list of all faults
			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
		
			// Reads 2-byte codes while a full pair remains, so an odd trailing byte is ignored.
			// For example, a reply length of 5 yields two codes.
			for ( int i = 0; i <= abc.ReceivedDataLength - 2; i += 2 )
			{
				faultList.Add(BitConverter.ToUInt16(abc.ReceivedData, i));
			}
			
			return retval;
		}
		#endregion
		
		#region IRealTimeClock Members
		// Command 0xD7 is sent with no arguments. Time is created before the call, so a failed
		// read still returns a default RTC object.
		public virtual int GetTime(out VFP.Forms.Configuration.RTC.RTC Time)
		{
			Time = new VFP.Forms.Configuration.RTC.RTC();
			
			AEBusCmdData abc = new AEBusCmdData(0xD7);
		
			int retval = Comm.Execute(abc, true);
			if ( retval != AEDeviceParseCodes.AE_NoError ) return retval;
			
			// Seven single raw bytes in the order seconds, minutes, hours, day of week, day, month
			// and year.
			Time.Seconds   = abc.ReceivedData[0];
			Time.Minutes   = abc.ReceivedData[1];
			Time.Hours     = abc.ReceivedData[2];
			Time.DayOfWeek = abc.ReceivedData[3];
			Time.Day       = abc.ReceivedData[4];
			Time.Month     = abc.ReceivedData[5];
			Time.Year      = abc.ReceivedData[6];	
			
			return retval;
		}
		#endregion IRealTimeClock
        #endregion EEPROM Data
    }
}
