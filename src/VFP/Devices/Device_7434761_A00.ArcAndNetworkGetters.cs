/*
 * Reads device settings and live readings over the command bus, one value or group of values per
 * method. Each method builds an AEBusCmdData with a command code and picks what to read, either
 * with selector bytes or with SubCommand plus payload. It then calls Comm.Execute(cmd, true) and
 * decodes cmd.ReceivedData only when the return code is zero; any nonzero code is handed straight
 * back with nothing decoded. Command 0xC7 covers arc settings, 0xCC covers network settings and
 * fault or warning text, and 0xCF with a SubCommand covers diagnostics, user card calibration and
 * logging. The fault and warning description getters share per-code dictionaries, so each text is
 * fetched from the device at most once per successful read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;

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

using VFP.Forms.Technical;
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

namespace VFP.Devices
{
	partial class Device_7434761_A00 : AEDevice,
		IPowerOnOff, IPhaseAngleMode,
		IFrequencyReadoutSingleDualPulsing,
		IPhaseReadoutSingleDualPulsingTuningPlane,
		IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly,
		IOutputVoltageCurrentDualPulsingTuningPlaneControl,
		IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode,
		ISetpoint, ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
		IExternalReadbackBias,
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
		IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
		IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
		ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing,
		IRampingMemoryConfigurationMode, IRampingMemoryMode,
		IRealTimeClock,
		IRecipe, IEditRecipeDualPulsing, IEditRecipe,
		IPINReadOnly,
		IArcConfiguration, IArcStatus,
		ICexControl,
		IIMDControl,
		ICurrentRegModeIgnition,
		ILowRealImpedance,
		IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
		IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
		IPulseModulation,
		IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
		IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
		IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
		IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
		IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
		IModelBasedMultiLevelPulsingDetuneTenths,
		IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
		IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
		ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech,
		ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQ,
		ITemporaryPINEdit, IPINEdit,
		ILoopOperation, IDACSlider,
		IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
		IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET,
		IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
		IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
		IRegisterEditorDualPulsing, IDCSectionFPGA,
		IMaskedFaultsNVSetState, IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
		ILEDPanel,
		IACLine3Phase, IDCVoltageCurrent,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IEEPROMDigitalSignature, IEEPROM,
		ISweepLog,
		IResetStatistics,
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
		IConfigFile,
		IEasyButtonConfigFile, IEasyButton,
		IAutoRunDualPulsing, IAutoRun
	{
		// Every arc getter has the same shape: command 0xC7, one selector byte, and a reply whose
		// first two bytes become the result. The out value is zeroed before the request, so a
		// failed transfer returns 0 together with the nonzero code rather than leaving the
		// variable unassigned.
		public virtual int GetArcSuppressionTime(out ushort time)
		{
			time = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x03);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			// BitConverter reads in the host's byte order, starting at index 0. The reply must
			// carry at least two bytes, or ToUInt16 throws instead of returning a code.
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Same request as GetArcSuppressionTime except for the selector byte; the device reports
		// the mode as a raw ushort, with no mapping done here.
		public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x04);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Same request as GetArcSuppressionTime except for the selector byte; the external input
		// mode is returned undecoded.
		public virtual int GetArcExternalInputMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x05);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Same request as GetArcSuppressionTime except for the selector byte; state is passed on
		// as the raw two-byte value.
		public virtual int GetArcRFPowerLatchState(out ushort state)
		{
			state = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x06);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetArcOutputSignalControl(out ushort mode)
		{
			mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x07);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Selectors 0x08 and 0x09 in this method and the next return times as raw ushorts; no unit
		// conversion or scaling happens here.
		public virtual int GetArcInitialDelayTime(out ushort time)
		{
			time = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x08);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetArcSetpointDelayTime(out ushort time)
		{
			time = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x09);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// The attempts count is limited to the ushort range of 0 to 65535, because only two reply
		// bytes are read.
		public virtual int GetArcNumberOfAttempts(out ushort attempts)
		{
			attempts = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x0A);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetArcReflectionCoefficientWindow(out ushort window)
		{
			window = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x0B);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// This is the only arc getter that reads four bytes into a uint, so the reply for selector
		// 0x0C must hold at least four bytes.
		public virtual int GetCumulativeArcEvents(out uint events)
		{
			events = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x0C);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Selector 0x0D is the highest arc selector used here; as in the other arc getters, mode
		// stays 0 when Execute fails.
		public virtual int GetArcGammaDetectionMode(out ushort mode)
		{
			mode = 0;

			AEBusCmdData cmd = new AEBusCmdData(0xC7);

			cmd.WriteByte(0x0D);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Network getters use command 0xCC. Selectors 0x00 to 0x04 return fixed-size binary data,
		// 8 returns the DHCP flag, 92 returns description text, and 200, 202 and 203 return DNS
		// data. The array is replaced before the request, so the caller always gets a new zeroed
		// four-byte array, even on failure, and any array it passed in is discarded.
		public virtual int GetIPAddress(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);
			
			cmd.WriteByte(0x00);
			
			address = new byte[4];

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			// Copies the first four reply bytes in order, so reply byte 0 becomes address[0]; a
			// reply shorter than four bytes would make Array.Copy throw.
			Array.Copy(cmd.ReceivedData, address, 4);

			return returnCode;
		}

		public virtual int GetDefaultGateway(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);
			
			cmd.WriteByte(0x01);
			
			address = new byte[4];

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			Array.Copy(cmd.ReceivedData, address, 4);

			return returnCode;
		}

		// Same request as GetIPAddress except for selector 0x02; the mask comes back as four raw
		// bytes.
		public virtual int GetSubnetMask(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);
			
			cmd.WriteByte(0x02);
			
			address = new byte[4];

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			Array.Copy(cmd.ReceivedData, address, 4);

			return returnCode;
		}

		// Same request as GetIPAddress, but with six bytes, which is the length of an Ethernet
		// hardware address.
		public virtual int GetMACID(ref byte[] macID)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(0x03);
			
			macID = new byte[6];

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			Array.Copy(cmd.ReceivedData, macID, 6);

			return returnCode;
		}

		// Only reply byte 0 is used, as a set of flags. For example, 0x55 (binary 0101 0101) gives
		// readFail true, autoNegotiateFail false, linkDown true, remoteFault false, linkSpeed 100
		// and fullDuplex true. On failure, none of the ref arguments are touched.
		public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(0x04);
			
			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			byte data = cmd.ReceivedData[0];

			readFail = (data & 0x01) == 0x01;
			autoNegotiateFail = (data & 0x02) == 0x02;
			linkDown = (data & 0x04) == 0x04;
			remoteFault = (data & 0x08) == 0x08;

			// Bits 4 and 5 together encode the speed. Masking with 0x30 keeps only those bits, so
			// 0x55 becomes 0x10.
			byte speedData = (byte)(data & 0x30);

			// Only 0x10 and 0x00 are mapped. When the bits are 0x20 or 0x30, linkSpeed keeps the
			// value the caller passed in.
			if (speedData == 0x10)
				linkSpeed = 100;
			else if (speedData == 0x00)
				linkSpeed = 10;

			fullDuplex = (data & 0x40) == 0x40;

			return returnCode;
		}

		// enabled is cleared before the request, so a failed read reports false. On success,
		// BitConverter.ToBoolean treats any nonzero first byte as true.
		public virtual int GetDHCPEnabled(ref bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(8);

			enabled = false;

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Looks in the faultDescriptions dictionary first and returns 0 on a hit without using the
		// bus. Only a cache miss sends a request.
		public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
		{
			if (faultDescriptions.Keys.Contains(faultCode))
			{
				faultDescription = faultDescriptions[faultCode];
				return 0;
			}

			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			// The payload is selector 92, then kind byte 1 for faults (GetWarningDescription sends
			// 2), then the code as a ushort.
			cmd.WriteByte(92);
			cmd.WriteByte(1);
			cmd.WriteUShort(faultCode);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			// Decodes the whole reply with the platform's default code page, then trims leading
			// and trailing whitespace.
			faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			// The text is stored only after a successful read, so a failed request is retried on
			// the next call for the same code.
			faultDescriptions[faultCode] = faultDescription;

			return returnCode;
		}

		public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
		{
			// Warning text has its own dictionary and kind byte. The same numeric code can
			// therefore resolve to different fault and warning text without the two overwriting
			// each other.
			if (warningDescriptions.Keys.Contains(warningCode))
			{
				warningDescription = warningDescriptions[warningCode];
				return 0;
			}

			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(92);
			cmd.WriteByte(2);
			cmd.WriteUShort(warningCode);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
			warningDescriptions[warningCode] = warningDescription;

			return returnCode;
		}

		// Unlike the address getters, domainName is left as passed in when Execute fails. The
		// whole reply, trimmed, becomes the name.
		public virtual int GetDomainName(ref string domainName)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(200);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

			return returnCode;
		}

		// Same four-byte copy as GetIPAddress, using selector 202, with the same early allocation
		// that discards the caller's array.
		public virtual int GetDNSIPAddress(ref byte[] address)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(202);

			address = new byte[4];

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			Array.Copy(cmd.ReceivedData, address, 4);

			return returnCode;
		}

		// dnsConfig is not reset first, so on a nonzero return code it keeps the caller's value.
		public virtual int GetDNSConfiguration(ref ushort dnsConfig)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCC);

			cmd.WriteByte(203);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Uses SubCommand 0x04 of command 0xCF and reads the reply as consecutive four-byte uints.
		// statistics must be non-null, because its Length is read before any reallocation.
		public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x04;
			cmd.WriteUShort(1);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			// The array is replaced only when it is too short for the reply. The new array is
			// sized by byte count, not value count: a 12-byte reply holding 3 values creates a
			// 12-element array, with only indices 0 to 2 filled.
			if (statistics.Length < cmd.ReceivedDataLength / 4)
				statistics = new uint[cmd.ReceivedDataLength];

			// i steps in bytes and i / 4 gives the slot. For a 12-byte reply, i = 0, 4 and 8 fill
			// slots 0, 1 and 2. Slots beyond the reply keep their earlier contents.
			for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
				statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);

			return returnCode;
		}

		// Reads one ushort from device memory with SubCommand 0x05. This overload always sends 0
		// in the leading ushort that the other overload takes as state.
		public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x05;

			cmd.WriteUShort(0x0000);

			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			// Here the offset is written widened to a uint, while the other overload writes it as
			// a ushort followed by a zero ushort.
			cmd.WriteUInt(offset);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Same request as the overload above, except that the caller's state goes in the leading
		// ushort field.
		public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x05;

			cmd.WriteUShort(state);

			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// The two-byte reply is read as an unsigned integer and stored into the float unscaled, so
		// airFlow only ever holds whole numbers from 0 to 65535.
		public virtual int GetAirFlow(ref float airFlow)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x08;

			cmd.WriteUShort(0x0000);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// The reply is three consecutive ushorts, and the phases are read from byte offsets 0, 2
		// and 4, so at least six bytes are needed.
		public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x09;

			cmd.WriteUShort(0x0000);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

			return returnCode;
		}

		// User card gain and offset getters differ only in SubCommand: 0x0C setpoint, 0x0D
		// forward, 0x0E reflected, 0x0F delivered, 0x11 DC bias. Each reply is two signed shorts,
		// gain at byte 0 and offset at byte 2, so negative values survive.
		public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x0C;
			cmd.WriteUShort(source);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x0D;

			cmd.WriteUShort(source);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x0E;

			cmd.WriteUShort(source);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x0F;

			cmd.WriteUShort(source);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x11;
			cmd.WriteUShort(source);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
			offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		// Logging getters use SubCommand 0x15 with two payload bytes. The first selects the log (0
		// internal, 1 communication) and the second selects the parameter (0 enabled, 3 memory
		// mode, 4 buffer mode, 5 process status mask).
		public virtual int GetInternalLoggingEnabled(ref bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x01);
			cmd.WriteByte(0x00);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Memory mode is read as a four-byte uint, unlike the one-byte enabled flag, so the reply
		// must carry at least four bytes.
		public virtual int GetInternalLoggingMemoryMode(ref uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x03);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x01);
			cmd.WriteByte(0x03);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x04);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x01);
			cmd.WriteByte(0x04);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Only the internal log (first byte 0x00) is read here; the mask is returned as the raw
		// four-byte value.
		public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x15;
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x05);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Uses SubCommand 0x16 with two zero ushorts. eventList must be non-null, and it is
		// cleared only after a successful transfer, so a failed read leaves the caller's list
		// intact.
		public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);

			cmd.SubCommand = 0x16;
			cmd.WriteUShort(0x0000);
			cmd.WriteUShort(0x0000);

			int returnCode = Comm.Execute(cmd, true);

			if (returnCode != 0)
				return returnCode;

			eventList.Clear();

			// The first two reply bytes give the count, and each event is a single byte after
			// them. For example, a count of 3 adds reply bytes 2, 3 and 4, in that order.
			ushort numEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);

			for (int i = 2; i < numEvents + 2; i++)
				eventList.Add(cmd.ReceivedData[i]);

			return returnCode;
		}
	}
}
