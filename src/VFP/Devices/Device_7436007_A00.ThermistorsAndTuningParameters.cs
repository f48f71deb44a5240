/*
 * Reads generator settings and readings over the AE bus for one device model. Each method builds
 * an AEBusCmdData for a command number (220, 221, 223, 228 or 248), adds its arguments as written
 * words or bytes or as a SubCommand, and sends it with Comm.Execute. On success it decodes values
 * at fixed offsets of ReceivedData with BitConverter; on failure it returns the bus status
 * unchanged. The methods do not depend on one another and need no call order. The only shared
 * state is the systemStatisticsDescriptions map, which caches statistic descriptions by index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Logging;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Main.Info;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main;
using System.Collections.Concurrent;

namespace VFP.Devices
{
	// This class implements interfaces for parameters and functions that are present in the current device
	// Remove from this file any function is not under the next categories:
	// 1. The current device supports the function or has a parameter
	// 2. The implementation must be different in each device

	partial class Device_7436007_A00 : AEDevice,
		IResetStatistics,
		IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
		IPowerReadoutSingleDualPulsing,
		IFrequencyReadoutSingleDualPulsing,
		IExternalReadbackBias,
		IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
		IBasicViewStandard,
		IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode,
		IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip,
		IFrequencyTuningMode, IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition,
		IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing,
		IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities,
		IPulseMeasurementDelays,
		IPulsingRamp,
		IPowerLimitsCorrectionCoeff, IPowerLimits,
		ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer, IControlLoopGain,
		ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
		INetwork, IWatchdog,
		IPINReadOnly, IExtendedPINReadOnly, IAutoRun, IPINEdit, IExtendedPINEdit,
		IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed, IFanSmokeDetector2,
		ILEDPanel,
		IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
		IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
		IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
		IMeasurementData, IMeasurementCorrectionFactors,
		IMaskedFaultsNVSetState, IMaskedFaultsNV,

		IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection,
		IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
		IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
		IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IIMDControl, IRampingMemoryMode, ISerialPort,
		IRecipe, IEditRecipeFinalOutput, IEditRecipe,
		ICexControl,
		IUserReadbackFilterConfig, IUserCardLowScale,
		IRealTimeClock,
		IEEPROMDigitalSignature, IEEPROM,
		IConfigFile,
		IStatisticsDisplay,
		IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition,
		IStatisticsSamplePulseMask,
		IStatisticsSampleParams,
		ILogging,
		ISmithChart,
		IMonitor,
		IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
		ISweepLog,
		IEasyButtonConfigFile, IEasyButton
	{
		// Sends command 220 with the words 4 and index, the same request
		// GetSystemStatisticsDefinition sends on a cache miss. The reply carries lastIndex in
		// bytes 2-3, the value in bytes 4-7 and the description from byte 8 to the end; bytes 0-1
		// are not read. A successful reply shorter than 8 bytes returns -1 and leaves all three
		// ref outputs as the caller passed them. For example, a 12-byte reply yields a description
		// built from its last 4 bytes.
		public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)220);

			cmd.WriteUShort(4);
			cmd.WriteUShort(index);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			// This guard covers the fixed header read below; the description may be empty when
			// exactly 8 bytes arrive.
			if (cmd.ReceivedDataLength < 8)
				return -1;

			lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			// Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
			// Core. Unlike GetPINNumber, trailing NUL characters are kept in the text.
			description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

			return returnCode;
		}

		// Asks for statistic index 1 with the same 4-then-index request and takes bytes 2-3 of the
		// reply as the count. Those are the bytes GetIndividualSystemStatistic returns as
		// lastIndex. When the bus call fails, StatisticsCount keeps the caller's value.
		public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)220);

			cmd.WriteUShort(4);
			cmd.WriteUShort(1);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);

			return returnCode;
		}

		// Returns a description from the cache when one is stored, with no bus traffic. Otherwise
		// it queries the device and caches the result. The index is a byte here, so only indexes 0
		// to 255 can be looked up this way.
		public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
		{
			if (systemStatisticsDescriptions.ContainsKey(index))
			{
				description = systemStatisticsDescriptions[index];
				return AEBusComm.STAT_SUCCESS;
			}

			AEBusCmdData cmd = new AEBusCmdData((byte)220);

			cmd.WriteUShort(4);
			cmd.WriteUShort(index);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			// The whole reply is decoded and the first 8 characters are then dropped. With a
			// single-byte code page this matches the 8-byte header skipped in
			// GetIndividualSystemStatistic.
			description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
			description = description.Substring(8);

			// Only successful lookups are stored. A failed call returns before this line, so the
			// next request for that index goes back to the device. Once an index is cached, later
			// calls return that text even if the device's text changes.
			systemStatisticsDescriptions[index] = description;

			return returnCode;
		}

		// Reads the PIN text for a section with command 221. On failure pinNum becomes 31 '0'
		// characters, so callers still receive a 31-character string.
		public virtual int GetPINNumber(ushort section, ref string pinNum)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)221);

			cmd.WriteUShort(section);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
			{
				pinNum = new String('0', 31);
				return returnCode;
			}

			// NUL characters are removed wherever they appear, then spaces pad the result to 31
			// characters. For example, a reply "ABC" followed by NULs becomes "ABC" plus 28
			// spaces. PadRight does not shorten, so text longer than 31 characters is returned
			// whole.
			pinNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);

			return returnCode;
		}

		// The caller's list is cleared before the bus call, so a failed call leaves it empty
		// rather than holding old codes. The list must not be null, because Clear is called on it.
		// Command 223 with selector byte 1 returns fault codes; GetWarningCodeList uses selector
		// 2.
		public virtual int GetFaultCodeList(ref List<ushort> faultList)
		{
			faultList.Clear();

			AEBusCmdData cmd = new AEBusCmdData((byte)223);

			cmd.WriteByte(1);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			// The bound ReceivedDataLength - 1 ensures two bytes remain for each code. A 5-byte
			// reply gives x = 0 and 2, so two codes, and the odd last byte is ignored. An empty
			// reply makes the bound -1, so no codes are added.
			for (int x = 0; x < cmd.ReceivedDataLength - 1; x += 2)
			{
				faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, x));
			}

			return returnCode;
		}

		// Mirrors GetFaultCodeList, but sends selector 2 to get warning codes. The list is again
		// emptied first, even when the call fails.
		public virtual int GetWarningCodeList(ref List<ushort> warningList)
		{
			warningList.Clear();

			AEBusCmdData cmd = new AEBusCmdData((byte)223);

			cmd.WriteByte(2);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			for (int x = 0; x < cmd.ReceivedDataLength - 1; x += 2)
			{
				warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, x));
			}

			return returnCode;
		}

		// Command 228 takes one selector byte naming which sensor to read; selector 0 is the
		// coldplate reading. The first two reply bytes are read as a signed 16-bit value, so
		// negative readings keep their sign.
		public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(0);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Generic form of the fixed-selector readers below. GetItemTemperature(1) sends the same
		// request as GetDCColdplateThermistorTemperature, and likewise for the other selectors.
		public virtual int GetItemTemperature(byte itemNum, ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(itemNum);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Selectors 1 to 4 read the DC coldplate, RF coldplate, ambient and heated thermistors in
		// that order.
		public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(1);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(2);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(3);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(4);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// The Inv2 readers use selectors 17 to 20, each 16 above its counterpart among selectors 1
		// to 4. For example, 17 pairs with DC coldplate selector 1 and 20 pairs with heated
		// selector 4.
		public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(17);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(18);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(19);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)228);

			cmd.WriteByte(20);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			temp = BitConverter.ToInt16(cmd.ReceivedData, 0);

			return returnCode;
		}

		// Command 248 picks the parameter through SubCommand rather than a written word. Some
		// subcommands below also add a selector word. The step minimum and maximum are 4-byte
		// values read from offset 0.
		public virtual int GetFrequencyStepMinimum(ref UInt32 min)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 1;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetFrequencyStepMaximum(ref UInt32 max)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 2;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Subcommands 3 and 4 return the step-up and step-down gains as unsigned 16-bit values. On
		// failure the ref output keeps the caller's value.
		public virtual int GetStepUpGain(ref UInt16 gain)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 3;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetStepDownGain(ref UInt16 gain)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 4;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Subcommand 6 gives the high gamma threshold and subcommand 7 the low one; subcommand 5
		// is not used here.
		public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 6;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetGammaThresholdLow(ref UInt16 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 7;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetMaxTuningCount(ref UInt16 count)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 8;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Same subcommand 8 as GetMaxTuningCount, but adds the signed word 1, while the plain
		// version sends no argument. This is the only method here that writes a signed word.
		public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 8;
			cmd.WriteShort(1);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetIgnitionMode(ref UInt16 mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 15;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetCexLockMode(ref ushort LockMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 16;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Only the first two reply bytes are decoded, then widened into the 32-bit output, so the
		// result lies between 0 and 65535.
		public virtual int GetScanStepSize(ref UInt32 stepSize)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 17;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Subcommand 20 reads the CEX output mode as an unsigned 16-bit value; subcommand 16,
		// above, reads the CEX lock mode.
		public virtual int GetCexOutputMode(ref ushort OutputMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 20;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetGammaThresholdMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 21;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetTuningStepTime(ref ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 22;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetTuningGainDelay(ref ushort delay)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 23;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Subcommands 43 to 45 read the IMD filter frequency, the CEX output phase offset and the
		// user power correction coefficient. Only the coefficient is signed.
		public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 43;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			IMDFilterFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 44;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 45;
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			coeff = BitConverter.ToInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		// Every auto-stability reader sends subcommand 47 and a selector word, 1 to 9, that picks
		// the parameter. Each reads two bytes from offset 0. Reading all nine values takes nine
		// separate bus round-trips.
		public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(1);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			StabilityMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(2);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			StartDelay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(3);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			EnterThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(4);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			ExitThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(5);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			rampRate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(6);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(7);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(8);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 47;
			cmd.WriteUShort(9);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			monitor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

        // Subcommand 52 selects the transition direction with its word: 0 is variable-to-fixed and
        // 1 is fixed-to-variable.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 52;
            cmd.WriteUShort(0);
            int returnCode = Comm.Execute(cmd);
            if (returnCode != AEBusComm.STAT_SUCCESS)
                return returnCode;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnCode;
        }

        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 52;
            cmd.WriteUShort(1);
            int returnCode = Comm.Execute(cmd);
            if (returnCode != AEBusComm.STAT_SUCCESS)
                return returnCode;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnCode;
        }
        // Both outputs are zeroed first, so a failed call hands back zeros rather than undefined
        // values. The reply has the DAC selector in byte 0 and a 32-bit time constant in bytes
        // 1-4; BitConverter reads that unaligned offset directly.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
		{
			UserReadbackDAC = 0;
			UserFilterTimeConstant = 0;

			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 53;

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

            UserReadbackDAC = cmd.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);
			return returnCode;
		}
		// The buffer must not be null, since its Length is read. It grows only when shorter than
		// the reply and is never shrunk. For example, a 16-byte buffer with a 40-byte reply is
		// replaced by a new 40-byte array, and because data is passed by ref the caller's variable
		// now points to it. A 100-byte buffer with a 40-byte reply stays 100 bytes, so the array
		// length does not tell the caller how long the reply was.
		public virtual int GetStatisticsData(ref byte[] data)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 60;
			cmd.WriteUShort(1);

			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;

			if (data.Length < cmd.ReceivedDataLength)
				data = new byte[cmd.ReceivedDataLength];

			// Copies ReceivedDataLength bytes. When the caller's buffer is longer than the reply,
			// bytes past the reply are left as the caller had them.
			Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

			return returnCode;
		}

        // Unlike most readers here, this method and GetFastIgnitionRampTime are not virtual, so
        // derived device classes cannot override them. Subcommands 62 and 63 return the sweep and
        // ramp times as unsigned 16-bit values.
        public int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 62;
            int returnCode = Comm.Execute(cmd);
            if (returnCode != AEBusComm.STAT_SUCCESS)
                return returnCode;
            CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnCode;
        }
        public int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 63;
            int returnCode = Comm.Execute(cmd);
            if (returnCode != AEBusComm.STAT_SUCCESS)
                return returnCode;
            CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return returnCode;
        }

        // Subcommand 65 with word 0 measures the pulse sync input; word 1, in the next method,
        // measures the RF output. The reply holds a 4-byte frequency at offset 0 and a 2-byte duty
        // cycle at offset 4. Both outputs are zeroed before the call.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out UInt16 dutyCycle)
		{
			frequency = 0;
			dutyCycle = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 65;
			cmd.WriteUShort(0);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			return returnCode;
		}

		public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out UInt16 dutyCycle)
		{
			frequency = 0;
			dutyCycle = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 65;
			cmd.WriteUShort(1);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			return returnCode;
		}

		// Subcommand 66 with word 1 reads the reflected-power fault timeout, and word 2, in the
		// next method, reads the threshold. The output is set to 0 before the call, so failures
		// report 0.
		public virtual int GetReflectedFaultTimeout(out UInt16 FaultTimeout)
		{
			FaultTimeout = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 66;
			cmd.WriteUShort(1);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			FaultTimeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}

		public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
		{
			FaultThreshold = 0;
			AEBusCmdData cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 66;
			cmd.WriteUShort(2);
			int returnCode = Comm.Execute(cmd);
			if (returnCode != AEBusComm.STAT_SUCCESS)
				return returnCode;
			FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return returnCode;
		}
	}
}
