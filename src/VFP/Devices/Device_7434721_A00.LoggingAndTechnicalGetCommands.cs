/*
 * Reads diagnostic, calibration and logging values from the unit over the bus. Each method builds
 * a command with code 0xCF, sets a subcommand byte, appends the request fields in order, and calls
 * Comm.Execute. Any nonzero result is passed straight back and the reply is not read, so ref
 * outputs keep their previous values. Only on zero is ReceivedData decoded into the ref
 * parameters. The two log-content readers loop over reply pages and split the joined bytes into
 * entries at 0xFF markers. The sweep-log reader turns raw tuning words into frequencies with
 * DDSClockFrequency. No other state is shared, so the calls can be made in any order.
 */
using System;
using System.Threading;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using System.Collections.Generic;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Tools;

namespace VFP.Devices
{
	internal partial class Device_7434721_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutMultiLevelPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutQuadPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.EasyButton.IEasyButton
	{
		// The request is state (2 bytes), a zero 4-byte field, address (4 bytes), offset (2 bytes)
		// and a zero 2-byte field, in that order. Only the first two reply bytes are read, as an
		// unsigned word.
		public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x05;
			ad.WriteUShort(state);
			ad.WriteUInt(0x00);
			ad.WriteUInt(address);
			ad.WriteUShort(offset);
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			// This early return appears in every method: on failure the ref outputs are left
			// untouched, so callers must check the result before using them.
			if (rtn != 0) return rtn;
			value = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// The reply is an unsigned 16-bit integer stored in the float with no scaling, so airFlow
		// is always a whole number from 0 to 65535.
		public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x08;
			ad.WriteUShort(Inverter);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			airFlow = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// The request carries only a zero word. The reply holds three unsigned words back to back
		// at offsets 0, 2 and 4, one per phase output.
		public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x09;
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			phase1 = BitConverter.ToUInt16(ad.ReceivedData, 0);
			phase2 = BitConverter.ToUInt16(ad.ReceivedData, 2);
			phase3 = BitConverter.ToUInt16(ad.ReceivedData, 4);
			return rtn;
		}
		// Gain and offset are read as signed 16-bit values at reply offsets 0 and 2. The forward,
		// reflected, delivered and DC bias readers below use the same layout and differ only in
		// the subcommand byte (0x0D, 0x0E, 0x0F, 0x11).
		public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x0C;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			gain = BitConverter.ToInt16(ad.ReceivedData, 0);
			offset = BitConverter.ToInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Same layout as the setpoint input reader; only the subcommand differs.
		public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x0D;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			gain = BitConverter.ToInt16(ad.ReceivedData, 0);
			offset = BitConverter.ToInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Same layout as the setpoint input reader; only the subcommand differs.
		public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x0E;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			gain = BitConverter.ToInt16(ad.ReceivedData, 0);
			offset = BitConverter.ToInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Same layout as the setpoint input reader; only the subcommand differs.
		public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x0F;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			gain = BitConverter.ToInt16(ad.ReceivedData, 0);
			offset = BitConverter.ToInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Same layout as the setpoint input reader. The subcommand skips 0x10 and uses 0x11.
		public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x11;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			gain = BitConverter.ToInt16(ad.ReceivedData, 0);
			offset = BitConverter.ToInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Subcommand 0x15 takes two bytes. The first picks the log: 0x00 here and in the other
		// Internal readers, 0x01 in the Communication readers. The second picks the setting: 0x00
		// for enabled, 0x03 for memory mode, 0x04 for buffer mode, 0x05 for the status mask.
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x00);
			ad.WriteByte(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			// BitConverter.ToBoolean treats any nonzero first byte as true, so only 0x00 reads as
			// disabled.
			enabled = BitConverter.ToBoolean(ad.ReceivedData, 0);
			return rtn;
		}
		// Same request as the internal-log reader but with log selector 0x01.
		public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x01);
			ad.WriteByte(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			enabled = BitConverter.ToBoolean(ad.ReceivedData, 0);
			return rtn;
		}
		// The mode comes back as a 32-bit unsigned value at offset 0; the matching communication,
		// buffer-mode and mask readers decode it the same way.
		public virtual int GetInternalLoggingMemoryMode(ref uint mode)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x00);
			ad.WriteByte(0x03);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			mode = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}
		// Communication-log selector 0x01 with setting 0x03.
		public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x01);
			ad.WriteByte(0x03);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			mode = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}
		// Internal-log selector 0x00 with setting 0x04.
		public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x00);
			ad.WriteByte(0x04);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			mode = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}
		// Communication-log selector 0x01 with setting 0x04.
		public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x01);
			ad.WriteByte(0x04);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			mode = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}
		// Internal-log selector 0x00 with setting 0x05; no communication-log counterpart of this
		// setting is read in this class.
		public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x15;
			ad.WriteByte(0x00);
			ad.WriteByte(0x05);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			mask = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}
		// Subcommand 0x16 with first word 0x00 requests the list of events;
		// GetInternalLoggingEventConfiguration sends 0x01 there to ask for one event's settings.
		public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x16;
			ad.WriteUShort(0x00);
			ad.WriteUShort(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;

			// The list is cleared only after a successful exchange, so on failure the caller's
			// list keeps its old contents. It must be non-null or Clear throws.
			eventList.Clear();
			// The reply starts with an unsigned 16-bit count, followed by one byte per event. For
			// example, count 3 copies bytes 2, 3 and 4.
			ushort count = BitConverter.ToUInt16(ad.ReceivedData, 0);
			for (int i = 2; i < count + 2; i++)
			{
				eventList.Add(ad.ReceivedData[i]);
			}
			return rtn;
		}
		// The second request word carries the event number. The reply's byte 0 is not read, byte 1
		// is the enabled flag, and bytes 2 to 6 are single-byte settings.
		public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x16;
			ad.WriteUShort(0x01);
			ad.WriteUShort(eventNumber);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;

			enabled = BitConverter.ToBoolean(ad.ReceivedData, 1);
			polarity = ad.ReceivedData[2];
			timeBase = ad.ReceivedData[3];
			preTriggerEvents = ad.ReceivedData[4];
			postTriggerEvents = ad.ReceivedData[5];
			rfLoggingMode = ad.ReceivedData[6];
			// Byte 7 holds the number of attached commands. Command records are variable length
			// and start at byte 8.
			byte commandCount = ad.ReceivedData[7];

			// Cleared only after success. The caller must pass a non-null list, as with the event
			// list.
			commands.Clear();
			int index = 8;
			// Each record is a tag byte, a length byte, then that many data bytes. For example,
			// tag 0x10 and length 2 at index 8 take bytes 10 and 11, and the next record starts at
			// 12.
			for (int i = 0; i < commandCount; i++)
			{
				byte data = ad.ReceivedData[index];
				index++;
				byte length = ad.ReceivedData[index];
				index++;
				byte[] commandData = new byte[length];
				// A zero-length record gets an empty array, and index advances only past its two
				// header bytes.
				if (length > 0)
				{
					Array.Copy(ad.ReceivedData, index, commandData, 0, length);
					index = index + length;
				}
				commands.Add(new Tuple<byte, byte[]>(data, commandData));
			}
			return rtn;
		}

		// Subcommand 0x17 takes a port selector word: 0x01 here, 0x02 for the flash port and 0x04
		// for the Ethernet port.
		public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x17;
			ad.WriteUShort(0x01);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			// Only an exact reply word of 1 counts as enabled; 0, 2 or any other value gives
			// false.
			enabled = BitConverter.ToUInt16(ad.ReceivedData, 0) == 0x01;
			return rtn;
		}

		// Same exchange as the host-port reader with selector 0x02.
		public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x17;
			ad.WriteUShort(0x02);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			enabled = BitConverter.ToUInt16(ad.ReceivedData, 0) == 0x01;
			return rtn;
		}

		// Same exchange with selector 0x04.
		public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x17;
			ad.WriteUShort(0x04);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			enabled = BitConverter.ToUInt16(ad.ReceivedData, 0) == 0x01;
			return rtn;
		}

		// Fetches the log page by page from page 0, joins the payloads, then splits them into
		// entries. Pages are all fetched before any parsing.
		public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
		{
			ushort page = 0;
			ushort totalPages = 0;

			// Cleared up front, so a failed page request returns the error with an empty list
			// rather than stale entries.
			logEntries.Clear();

			List<byte> logData = new List<byte>();
			do
			{
				AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
				ad.SubCommand = 0x18;
				ad.WriteUShort(0x0000); // internal log
				ad.WriteUShort(page);
				int rtn = Comm.Execute(ad, true);
				if (rtn != 0) return rtn;

				// Reply bytes 2 and 3 give the last page number and are re-read on every page. The
				// loop runs while page <= totalPages, so a value of 2 fetches pages 0, 1 and 2.
				totalPages = BitConverter.ToUInt16(ad.ReceivedData, 2);
				// Payload starts at byte 6. Reply bytes 0–1 and 4–5 are not used here.
				for (int i = 6; i < ad.ReceivedDataLength; i++)
				{
					logData.Add(ad.ReceivedData[i]);
				};
				page++;
			} while (page <= totalPages);

			int index = 0;
			int nextIndex = 0;
			logEntries.Clear();
			while (logData.Count > 0)
			{
				// The search starts one past the current entry's start, so the 0xFF that opens an
				// entry never ends it. List.IndexOf returns -1 when nothing is found, and since it
				// starts at 1 or later, any match is above 0.
				nextIndex = logData.IndexOf(0xFF, index + 1);

				//last event may not have a 0xFF at the end, so check to see if the find function fail
				if (nextIndex > 0)
				{
					// Each entry runs from its start up to, but not including, the next 0xFF. For
					// FF 01 02 FF 03, the first entry is FF 01 02 (start 0, length 3).
					logEntries.Add(new DataLogEntry(logData, index, nextIndex - index));
				}
				else
				{
					// The rest of the data becomes the final entry: in the example, FF 03 (start
					// 3, length 2). If the data ends in 0xFF, that byte forms a final entry of
					// length 1.
					logEntries.Add(new DataLogEntry(logData, index, logData.Count - index));
					break;
				}
				index = nextIndex;
			}

			// Empty log data gives an empty list and still returns 0.
			return 0;
		}
		// Identical to GetInternalDataLogContents except that the first request word is 0x0001,
		// choosing the communication log; any change to the paging or splitting should be made in
		// both.
		public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
		{
			ushort page = 0;
			ushort totalPages = 0;

			logEntries.Clear();

			List<byte> logData = new List<byte>();
			do
			{
				AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
				ad.SubCommand = 0x18;
				ad.WriteUShort(0x0001); // communication log
				ad.WriteUShort(page);
				int rtn = Comm.Execute(ad, true);
				if (rtn != 0) return rtn;

				// Same paging rule: bytes 2–3 hold the last page number, and pages 0 through it
				// are fetched.
				totalPages = BitConverter.ToUInt16(ad.ReceivedData, 2);
				for (int i = 6; i < ad.ReceivedDataLength; i++)
				{
					logData.Add(ad.ReceivedData[i]);
				};
				page++;
			} while (page <= totalPages);

			int index = 0;
			int nextIndex = 0;
			logEntries.Clear();
			while (logData.Count > 0)
			{
				// Same split at 0xFF markers as the internal log, with -1 meaning no further
				// marker.
				nextIndex = logData.IndexOf(0xFF, index + 1);

				//last event may not have a 0xFF at the end, so check to see if the find function fail
				if (nextIndex > 0)
				{
					logEntries.Add(new DataLogEntry(logData, index, nextIndex - index));
				}
				else
				{
					logEntries.Add(new DataLogEntry(logData, index, logData.Count - index));
					break;
				}
				index = nextIndex;
			}

			return 0;
		}
		// Sends a zero word and returns the first reply word as the raw status.
		public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x19;
			ad.WriteUShort(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			RfDriveStatus = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// Reads one page per call. The caller walks the pages using lastPage from reply bytes 2–3.
		// Reply bytes 4–5 give the payload byte count, and 8-byte entries start at byte 6.
		public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x1B;
			ad.WriteUShort(page);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			lastPage = BitConverter.ToUInt16(ad.ReceivedData, 2);

			UInt16 byteCount = BitConverter.ToUInt16(ad.ReceivedData, 4);
			// Adding 6 turns the count into an end offset in ReceivedData. For example, a count of
			// 16 gives an end of 22, so entries are read at 6 and 14.
			byteCount += 6;

			int i = 6;

			// Cleared only after a successful exchange, so a failed call keeps the previous page's
			// entries.
			entries.Clear();
			for (; i < byteCount; i += 8)
			{
				// Each entry is a 4-byte tuning word, a signed 16-bit power value and a 16-bit
				// status. Frequency is word × DDSClockFrequency / 2^32, rounded to nearest by
				// adding 2^31 before the integer division. The cast to long keeps the product in
				// 64 bits. For example, word 0x40000000 gives one quarter of DDSClockFrequency.
				long dds = ((long)BitConverter.ToUInt32(ad.ReceivedData, i) * DDSClockFrequency + 0x80000000L) / 0x100000000L;
				// Power is a signed fraction scaled by 2^15, giving a range from −1.0 up to just
				// under 1.0. For example, 16384 becomes 0.5 and −32768 becomes −1.0.
				float power = (float)(BitConverter.ToInt16(ad.ReceivedData, i + 4) / Math.Pow(2, 15));
				ushort status = BitConverter.ToUInt16(ad.ReceivedData, i + 6);
				entries.Add(new SweepLogEntry(dds, power, status));

			}

			return rtn;
		}
		// The request is the source word followed by two zero words; the reply's first word is the
		// offset. The output phase reader below uses the same three-word request.
		public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x1D;
			ad.WriteUShort(source);
			ad.WriteUShort(0x0000);
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			offset = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// Two unsigned words, at reply offsets 0 and 2, fill the two outputs.
		public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x1E;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			MinFrequency = BitConverter.ToUInt16(ad.ReceivedData, 0);
			MaxFrequency = BitConverter.ToUInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Source and thermistor number are sent in that order. The correction is a signed 16-bit
		// value.
		public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x20;
			ad.WriteUShort(Source);
			ad.WriteUShort(Thermistor);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			ResistanceCorrection = BitConverter.ToInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// The raw reply is a signed 32-bit value.
		public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x21;
			ad.WriteUShort(Source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			// Converting the int to float keeps only 24 bits of precision, so raw values above
			// 2^24 lose their low bits.
			ThermistorDeltaTemperature = BitConverter.ToInt32(ad.ReceivedData, 0);
			// Dividing by 65536 and then multiplying by 256 nets a division by 256. For example,
			// raw 76800 gives 1.171875 after this step and 300 after the next.
			ThermistorDeltaTemperature = ThermistorDeltaTemperature / 0x00010000;
			ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);
			return rtn;
		}
		public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x22;
			ad.WriteUShort(Source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			// Decoding is left to ByteTools.ByteArrayToFixedPoint over the whole reply, with the
			// same 14 and 2 arguments as GetDCCurrentOffset; the double it returns is narrowed to
			// float.
			OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(ad.ReceivedData, 0, ad.ReceivedDataLength, 14, 2);
			return rtn;
		}
		public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x23;
			ad.WriteUShort(Source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			// Same decoding as the voltage offset, on subcommand 0x23.
			OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(ad.ReceivedData, 0, ad.ReceivedDataLength, 14, 2);
			return rtn;
		}
		// FPGA selection and register offset are sent in that order; the reply's first word is the
		// register value.
		public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x27;
			ad.WriteUShort(fpgaSelection);
			ad.WriteUShort(offset);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			value = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// Sends a zero word and returns the first reply word unchanged.
		public virtual int GetNonVolatileFaultStatus(ref ushort status)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x30;
			ad.WriteUShort(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			status = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// Two unsigned words, at reply offsets 0 and 2, one per detector.
		public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x31;
			ad.WriteUShort(0x00);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			detector1 = BitConverter.ToUInt16(ad.ReceivedData, 0);
			detector2 = BitConverter.ToUInt16(ad.ReceivedData, 2);
			return rtn;
		}
		// Source word in, first reply word out, with no scaling.
		public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x32;
			ad.WriteUShort(source);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			scaleFactor = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
		// Same three-word request layout as GetCEXPhaseOffsetCalibration: the source followed by
		// two zero words.
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x33;
			ad.WriteUShort(source);
			ad.WriteUShort(0x0000);
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			value = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}

		// The delay is read as a 32-bit unsigned value at offset 0, with no unit conversion.
		public virtual int GetActualMeasurementDelayTime(ref uint delay)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x34;
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;
			delay = BitConverter.ToUInt32(ad.ReceivedData, 0);
			return rtn;
		}

		// The first reply word is returned raw, with no scaling.
		public virtual int GetDCPower(ref ushort power)
		{
			AECommLibrary.AEBusCmdData ad = new AECommLibrary.AEBusCmdData(0xCF);
			ad.SubCommand = 0x44;
			ad.WriteUShort(0x0000);
			int rtn = Comm.Execute(ad, true);
			if (rtn != 0) return rtn;

			power = BitConverter.ToUInt16(ad.ReceivedData, 0);
			return rtn;
		}
	}
}
