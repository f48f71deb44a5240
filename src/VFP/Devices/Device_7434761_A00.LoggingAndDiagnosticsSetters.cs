/*
 * Builds and sends write-style bus commands for one device class. They cover log and sweep-log
 * control, port enables, fault and warning latch states, calibration values, configuration-flash
 * records, EEPROM writes, PIN entry and frequency-tuning parameters. Each method creates a fresh
 * AEBusCmdData with a command number, sets a subcommand where one is used, appends fields in a
 * fixed order with the Write helpers, and passes it to Comm.Execute. Each returns the status from
 * Comm.Execute, or -1 when a length check fails before anything is sent. Only the signed EEPROM
 * write chains several commands, and it needs them in its fixed order.
 */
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
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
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
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using System;
using AECommLibrary;
using VFP.Lib;
using System.Windows.Forms;

namespace VFP.Devices
{
	/// <summary>
	/// Class generated for the device CX2500 (7434761) and version A00.
	/// 
	/// Description: This file contain the set interface for the CX2500.
	/// 
	/// </summary>
	internal partial class Device_7434761_A00: AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedance, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
	{
		// Log-control requests share command 0x57, subcommand 0x15 and a layout of two selector
		// bytes plus a 32-bit value. This one differs from ResetCommunicationLogDataNVSRAM only in
		// sending 0 rather than 1 as that value.
		public virtual int ResetCommunicationLogDataRAM()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x01);
			cmd.WriteByte((byte)0x01);
			cmd.WriteUInt((uint)0x00000000);
			return Comm.Execute(cmd);
		}
		// Uses the same layout as the other log-control calls, with a first selector byte of 0x00
		// where the communication-log versions send 0x01. Both the second byte and the value are
		// 0x01.
		public virtual int ResetInternalLogDataNVSRAM()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x00);
			cmd.WriteByte((byte)0x01);
			cmd.WriteUInt((uint)0x00000001);
			return Comm.Execute(cmd);
		}
		public virtual int ResetCommunicationLogDataNVSRAM()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x01);
			cmd.WriteByte((byte)0x01);
			cmd.WriteUInt((uint)0x00000001);
			return Comm.Execute(cmd);
		}
		// A second selector byte of 0x02 picks the restore action, and the 32-bit value is fixed
		// at 1. The first byte 0x00 is the only thing that sets it apart from
		// RestoreCommunicationLoggingDefaultConfiguration.
		public virtual int RestoreInternalLoggingDefaultConfiguration()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x00);
			cmd.WriteByte((byte)0x02);
			cmd.WriteUInt((uint)0x00000001);
			return Comm.Execute(cmd);
		}
		public virtual int RestoreCommunicationLoggingDefaultConfiguration()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x01);
			cmd.WriteByte((byte)0x02);
			cmd.WriteUInt((uint)0x00000001);
			return Comm.Execute(cmd);
		}
		// Uses second selector 0x03. The caller's mode goes out unchanged as the 32-bit value with
		// no range check here, so any rejection comes back only through the status from
		// Comm.Execute.
		public virtual int SetInternalLoggingMemoryMode(uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x00);
			cmd.WriteByte((byte)0x03);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd);
		}
		public virtual int SetCommunicationLoggingMemoryMode(uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x01);
			cmd.WriteByte((byte)0x03);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd);
		}
		// Uses second selector 0x04 for the buffer mode. As with the memory-mode setters, the
		// first byte chooses between the two logs and mode passes through unchecked.
		public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x00);
			cmd.WriteByte((byte)0x04);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd);
		}
		public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x01);
			cmd.WriteByte((byte)0x04);
			cmd.WriteUInt(mode);
			return Comm.Execute(cmd);
		}
		// Uses second selector 0x05 and sends the whole 32-bit mask in one write. Only a first
		// byte of 0x00 is used for this setter.
		public virtual int SetInternalLoggingProcessStatusMask(uint mask)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x15;
			cmd.WriteByte((byte)0x00);
			cmd.WriteByte((byte)0x05);
			cmd.WriteUInt(mask);
			return Comm.Execute(cmd);
		}
		// Sends one event definition under subcommand 0x16 as nine fixed fields followed by a
		// length-prefixed command payload.
		public virtual int SetInternalLoggingEvent(
			byte eventNumber,
			bool enabled,
			byte polarity,
			byte listControl,
			byte timeBase,
			byte preTriggerEvents,
			byte postTriggerEvents,
			byte rfLoggingMode,
			byte commandNumber,
			byte[] commandData
		)
		{
			// A payload over 16 bytes returns -1 without touching the bus, so callers must tell
			// that local failure apart from a device status. A null commandData throws here
			// because Length is read first. Example: 17 bytes gives -1, while 16 bytes or an empty
			// array goes on to be sent.
			if (commandData.Length > 16)
			{
				return -1;
			}
			
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x16;
			cmd.WriteByte(eventNumber);
			cmd.WriteBool(enabled);
			cmd.WriteByte(polarity);
			cmd.WriteByte(listControl);
			cmd.WriteByte(timeBase);
			cmd.WriteByte(preTriggerEvents);
			cmd.WriteByte(postTriggerEvents);
			cmd.WriteByte(rfLoggingMode);
			cmd.WriteByte(commandNumber);
			// The length byte goes out before the data so the receiver knows how many bytes
			// follow. The check above keeps the cast to byte in range.
			cmd.WriteByte((byte)commandData.Length);
			cmd.WriteByteArray(commandData);
			return Comm.Execute(cmd);
		}
		// Port-enable setters share subcommand 0x17. One byte picks the port, then a byte of 1
		// means enabled and 0 means disabled.
		public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x17;
			cmd.WriteByte((byte)0x01);
			if(enabled==true) cmd.WriteByte((byte)0x01);
			else cmd.WriteByte((byte)0x00);
			return Comm.Execute(cmd);
		}
		public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x17;
			cmd.WriteByte((byte)0x02);
			if(enabled) cmd.WriteByte((byte)0x01);
			else cmd.WriteByte((byte)0x00);
			return Comm.Execute(cmd);
		}
		// The port selector here is 0x04, after 0x01 and 0x02 in the other two port setters.
		public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x17;
			cmd.WriteByte((byte)0x04);
			if(enabled) cmd.WriteByte((byte)0x01);
			else cmd.WriteByte((byte)0x00);
			return Comm.Execute(cmd);
		}
		// Sweep-log calls use subcommand 0x1b with a 16-bit action selector, then a 32-bit value
		// of 1 or 0. Here selector 0 carries the freeze flag.
		public virtual int SetSweepLogFreeze(bool freeze)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x1b;
			cmd.WriteUShort((ushort)0x0000);
			if(freeze) cmd.WriteUInt((uint)0x00000001);
			else cmd.WriteUInt((uint)0x00000000);
			return Comm.Execute(cmd);
		}
		// Action selector 1 carries the single-shot flag as a 32-bit 1 or 0.
		public virtual int SetSweepLogSingleShotMode(bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x1b;
			cmd.WriteUShort((ushort)0x0001);
			if(enabled) cmd.WriteUInt((uint)0x00000001);
			else cmd.WriteUInt((uint)0x00000000);
			return Comm.Execute(cmd);
		}
		// Uses action selector 2 with its value fixed at 0, so the reset takes no argument.
		public virtual int ResetSweepLog()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x1b;
			cmd.WriteUShort((ushort)0x0002);
			cmd.WriteUInt((uint)0x00000000);
			return Comm.Execute(cmd);
		}
		// Action selector 3 carries the trigger-mode flag in the same 1-or-0 form.
		public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x1b;
			cmd.WriteUShort((ushort)0x0003);
			if(enabled) cmd.WriteUInt((uint)0x00000001);
			else cmd.WriteUInt((uint)0x00000000);
			return Comm.Execute(cmd);
		}
		// Writes destination, a fixed zero word, then the offset, all as 16-bit fields.
		// SetCEXOutputPhaseCalibrationValue uses the same three-field shape under subcommand 0x33.
		public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x1d;
			cmd.WriteUShort(destination);
			cmd.WriteUShort((ushort)0x0000);
			cmd.WriteUShort(offset);
			return Comm.Execute(cmd);
		}
		// Passes three 16-bit fields straight through, and no check here limits which selection,
		// offset or value can be written.
		public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x27;
			cmd.WriteUShort(fpgaSelection);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(value);
			return Comm.Execute(cmd);
		}
		// Sends only a zero word under subcommand 0x30, so it takes no argument.
		public virtual int ClearNonVolatileFaults()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x30;
			cmd.WriteUShort((ushort)0x0000);
			return Comm.Execute(cmd);
		}
		// The fault and warning latch setters share subcommand 0x31 and differ only in the leading
		// word: 0 here and 1 in SetWarningState. The latch state is written before the code, even
		// though the parameter list puts code first.
		public virtual int SetFaultState(ushort code, ushort latchState)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x31;
			cmd.WriteUShort((ushort)0x0000);
			cmd.WriteUShort(latchState);
			cmd.WriteUShort(code);
			return Comm.Execute(cmd);
		}
		public virtual int SetWarningState(ushort code, ushort latchState)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x31;
			cmd.WriteUShort((ushort)0x0001);
			cmd.WriteUShort(latchState);
			cmd.WriteUShort(code);
			return Comm.Execute(cmd);
		}
		// Unlike the phase setters, this layout has no zero word between destination and value.
		public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x32;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(scaleFactor);
			return Comm.Execute(cmd);
		}
		public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x33;
			cmd.WriteUShort(destination);
			cmd.WriteUShort((ushort)0x0000);
			cmd.WriteUShort(value);
			return Comm.Execute(cmd);
		}
		// Has the same shape as ClearNonVolatileFaults, a lone zero word, but under subcommand
		// 0x45.
		public virtual int ClearDCLatchedFaultLog()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x45;
			cmd.WriteUShort((ushort)0x0000);
			return Comm.Execute(cmd);
		}
		// Configuration-flash requests use subcommand 0x63 and carry a text line ended by a
		// newline. This method and the next three send fixed text.
		public virtual int SetMuxSelect()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("M0\n");
			return Comm.Execute(cmd);
		}
		public virtual int ResetConfigAddressPointer()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("R\n");
			return Comm.Execute(cmd);
		}
		public virtual int EraseConfig1()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("EC\n");
			return Comm.Execute(cmd);
		}
		public virtual int EraseConfig2()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("ED\n");
			return Comm.Execute(cmd);
		}
		// The record goes out as "P", then the caller's text, then a newline, in three writes.
		// hexString is not validated here, so its format is left to the caller.
		public virtual int ProgramHexRecord(string hexString)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("P");
			cmd.WriteString(hexString);
			cmd.WriteString("\n");
			return Comm.Execute(cmd);
		}
		// Uses the same framing as ProgramHexRecord with a "V" prefix, so a record can be
		// programmed and then checked with the same string.
		public virtual int VerifyHexRecord(string hexString)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0x63;
			cmd.WriteString("V");
			cmd.WriteString(hexString);
			cmd.WriteString("\n");
			return Comm.Execute(cmd);
		}
		// Sends the mode as a single 16-bit field under subcommand 0xf9.
		public virtual int SetCalibrationMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x57);
			cmd.SubCommand = 0xf9;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd);
		}
		// Writes one EEPROM block under command 0x5a with no subcommand. The data field is always
		// 248 bytes wide.
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
		{
			// Oversized data returns -1 before anything is sent, and a null array throws when
			// Length is read.
			if (data.Length > 248)
			{
				return -1;
			}
			AEBusCmdData cmd = new AEBusCmdData(0x5a);
			cmd.WriteByte(address);
			cmd.WriteByte((byte)data.Length);
			cmd.WriteByteArray(data);
			// Zero-fills the rest of the 248-byte field so the fields after it land at fixed
			// positions. Example: 200 data bytes get 48 zero bytes of filler.
			cmd.WriteZeroFiller(248 - data.Length);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(3);
			cmd.WriteByte((byte)0x00);
			int status = Comm.Execute(cmd);
			return status;
		}

        
		// Writes the data, then refreshes a 16-byte signature in the same block. This takes four
		// commands in order, and each must return 0 before the next one runs.
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
		{
			if (data.Length > 248)
			{
				return -1;
			}


			AEBusCmdData cmd = new AEBusCmdData(0x5a);
			cmd.WriteByte(address);
			cmd.WriteByte((byte)data.Length);
			cmd.WriteByteArray(data);
			cmd.WriteZeroFiller(248 - data.Length);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			cmd.WriteBool(writeCalibrated);
			cmd.WriteByte(0x03);
			cmd.WriteByte((byte)0x00);
			int status = Comm.Execute(cmd);
			// A failure here stops before any signature work. A failure at any later step leaves
			// the data write in place alongside the old signature.
			if (status != 0)
			{
				return status;
			}

			// Get the counter
			cmd = new AEBusCmdData(0xcc);
			cmd.WriteByte((byte)0x03);
			status = Comm.Execute(cmd);
			if (status != 0)
			{
				return status;
			}
			// Keeps the first six bytes of the reply to command 0xcc for use by SignTab. The reply
			// must hold at least six bytes, or Array.Copy throws.
			byte[] counter = new byte[6];
			Array.Copy(cmd.ReceivedData, counter, 6);
            
			// Reads back the whole block after the data write above, so SignTab works on the block
			// as it now stands.
			cmd = new AEBusCmdData(0xbe);
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
			cmd.WriteByte((byte)0x03);
			status = Comm.Execute(cmd);
			if (status != 0)
			{
				return status;
			}
            
            // SignTab receives the block that was read back, the signature address, the saved
            // counter and the value 4. Any nonzero result from it is returned as the status.
            status = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, counter, 4);
			if (status != 0)
			{
				return status;
			}
			// Takes the 16 bytes at digitalSignatureAddr from the received buffer as SignTab left
			// it. digitalSignatureAddr plus 16 must fit within ReceivedData.
			byte[] signString = new byte[16];
			Array.Copy(cmd.ReceivedData, digitalSignatureAddr, signString, 0, 16);
            
            // Writes those 16 bytes back at the signature address, using the same fixed-width
            // layout as the data write, so 232 zero bytes follow them. writeCalibrated is forced
            // to 0 for this write.
            cmd = new AEBusCmdData(0x5a);
			cmd.WriteByte(digitalSignatureAddr);
			cmd.WriteByte((byte)16);
			cmd.WriteByteArray(signString);
			cmd.WriteZeroFiller(248 - (16));
			cmd.WriteByte(moduleID);
			cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x00);  //writeCalibrated
			cmd.WriteByte(0x03);
			cmd.WriteByte((byte)0x00);
			status = Comm.Execute(cmd);
			return status;
		}

		// Sends a single-byte payload under command 0x5c with no subcommand, and the mode is not
		// range-checked.
		public virtual int SetLoopControlMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x5c);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd);
		}

		// Sends the frequency as one unscaled 32-bit field under command 0x5d.
		public virtual int SetPulseFrequency(uint freq)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x5d);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd);
		}
		// Sends the duty cycle as one unchecked 16-bit field under command 0x60.
		public virtual int SetPulseDutyCycle(ushort dutyCycle)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x60);
			cmd.WriteUShort(dutyCycle);
			return Comm.Execute(cmd);
		}

		

		// Sends two selector bytes, then eight signed 16-bit coefficients. The four real terms
		// come first in K11, K12, K21, K22 order, then the four reactive terms in the same order.
		public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x62);
			cmd.WriteByte(destination);
			cmd.WriteByte(matrix);
			cmd.WriteShort(realK11);
			cmd.WriteShort(realK12);
			cmd.WriteShort(realK21);
			cmd.WriteShort(realK22);
			cmd.WriteShort(reacK11);
			cmd.WriteShort(reacK12);
			cmd.WriteShort(reacK21);
			cmd.WriteShort(reacK22);
			return Comm.Execute(cmd);
		}
		// Sends a word of 0x0100, then the PIN text, then as many zero bytes as 32 minus
		// PIN.Length, so short PINs fill a fixed field. Example: a 6-character PIN gets 26 zero
		// bytes.
		public override int SetPINNumber(string PIN)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x63);
			cmd.WriteUShort((ushort)0x0100);
			cmd.WriteString(PIN);
			cmd.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(cmd);
		}
		#region Frequency
		// Tuning parameters share command 0x76 and are told apart only by subcommand. Each sends
		// one field whose width follows the parameter type, with 32 bits for the step limits.
		public virtual int SetFrequencyStepMinimum(uint min)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x01;
			cmd.WriteUInt(min);
			return Comm.Execute(cmd);
		}

		public virtual int SetFrequencyStepMaximum(uint max)
		{
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x02;
			cmd.WriteUInt(max);
			return Comm.Execute(cmd);
		}

		// The step gains go out as 16-bit fields under subcommands 0x03 and 0x04.
		public virtual int SetStepUpGain(ushort gain)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x03;
			cmd.WriteUShort(gain);
			return Comm.Execute(cmd);
		}

		public virtual int SetStepDownGain(ushort gain)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x04;
			cmd.WriteUShort(gain);
			return Comm.Execute(cmd);
		}



        // This single-argument form sends only the threshold, while the overload below adds a
        // state word before it.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x06;
			cmd.WriteUShort(threshold);
			return Comm.Execute(cmd);
        }

        // Maps state to a leading word: 0 sends 2, 1 sends 1, and any other value, including a
        // negative one, sends 3. Example: state 5 sends 3 and then the threshold.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData cmd;
            cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x06;
            if (state == 0)
                cmd.WriteUShort(0x02);
            else if (state == 1)
                cmd.WriteUShort(0x01);
            else
                cmd.WriteUShort(0x03);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x07;
			cmd.WriteUShort(threshold);
			return Comm.Execute(cmd);
		}

        // Uses the same state mapping as the high-threshold overload, under subcommand 0x07.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData cmd;
            cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 0x07;
            if (state == 0)
                cmd.WriteUShort(0x02);
            else if (state == 1)
                cmd.WriteUShort(0x01);
            else
                cmd.WriteUShort(0x03);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd);
        }

		public virtual int SetMaxTuningCount(ushort count)
		{
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x08;
			cmd.WriteUShort(count);
			return Comm.Execute(cmd);
		}

		// Matches SetMaxTuningCount except that it appends a signed 16-bit 1 after the count,
		// which is all that tells the two requests apart.
		public virtual int SetMaxTuningCountPulsing(ushort count)
		{
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x08;
			cmd.WriteUShort(count);
			cmd.WriteShort(0x01);
			return Comm.Execute(cmd);
		}

		// Subcommands 0x0f, 0x10, 0x11 and 0x14 each carry one field as passed in, with no range
		// checks.
		public virtual int SetIgnitionMode(ushort mode)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x0f;
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd);
		}
		public virtual int SetCexLockMode(ushort LockMode)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x10;
			cmd.WriteUShort(LockMode);
			return Comm.Execute(cmd);
		}
        // The step size is the only one of these four sent as a 32-bit field.
        public virtual int SetScanStepSize(uint stepSize)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x11;
			cmd.WriteUInt(stepSize);
			return Comm.Execute(cmd);
		}


        public virtual int SetCexOutputMode(ushort OutputMode)
        {
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x14;
			cmd.WriteUShort(OutputMode);
			return Comm.Execute(cmd);
		}
		#endregion
		
		// Sits outside the Frequency region but still uses command 0x76, with subcommand 0x16 and
		// a 16-bit time.
		public virtual int SetTuningStepTime(ushort time)
		{
			AEBusCmdData cmd;
			cmd = new AEBusCmdData(0x76);
			cmd.SubCommand = 0x16;
			cmd.WriteUShort(time);
			return Comm.Execute(cmd);
		}
       
	}
}
