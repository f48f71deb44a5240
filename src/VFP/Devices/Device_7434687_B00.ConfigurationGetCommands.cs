/*
 * Reads configuration and measurement values from the device over the bus, with one get method per
 * value or group of values. Each method builds an AEBusCmdData for a numeric command and sometimes
 * appends selector bytes or shorts that pick a sub-value or a pulse state. It then runs the
 * request through Comm.Execute and returns that call's status code. Fixed offsets of ReceivedData
 * are decoded with BitConverter into the caller's ref or out arguments only when the status is
 * zero. A few readers also copy the decoded value into shared device properties (MaxPower,
 * ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), which then keep the
 * last value read successfully.
 */
using System;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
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
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using AECommLibrary;
namespace VFP.Devices
{
	internal partial class Device_7434687_B00 : AEDevice, IPowerOnOff, IRegulationMode, IControlMode, ISetpoint, IExternalReadbackBias, IRegulationModeMultiLevelPulsing, ISetpointDualLevelPulsing, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewStandard, IBasicViewDualPulsing, ISerialPort, IWatchdog, INetwork, IPowerLimits, IPowerLimitsCorrectionCoeff, IRampingMemoryMode, ISetPointRampingMultiLevelPulsing, IRealTimeClock, IRecipe, IEditRecipe, IEditRecipeDualPulsing, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IPulsingMode, IPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, ISyncDelayDualPulsing, ISlaveDualPulsing, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulsingOutput, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IFrequencyBasic, IFrequencyBasicMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFastIgnition, IFastIgnitionTuning, IIgnitionMode, IGammaThresholdMultiLevelPulsing, ITuningParametersDualLevelPulsing, IFrequencyStep, IFrequencyStepMultiLevelPulsing, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, ISmithChart, IDualPulsingParamConsolidated, ISweepLog, ITuningLog, ITuningLogDualPulsing, IDataLogging, IInternalLogging, ICustomerInternalDataLogging, ICommunicationLogging, ILogging, ILoggingEvent, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingTimeWindow, IResetStatistics, IAutoRun, IAutoRunDualPulsing, IFastDAQ, IEasyButton, IRegisterEditor, IPINEdit, ILoopOperation, IDACSlider, IDCSectionFPGA, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IMaskedFaultsNV, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IPerformanceMonitorStatistics, IEEPROMDigitalSignature, IEEPROM, IMeasurementData, IMeasurementCorrectionFactors, IACLine3Phase, IBuckLEM, IDCVoltageCurrent, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IPhaseOffsetCalibration, IDCFaultLog
	{
		// Sends command 148 with one selector byte chosen from state: 0 sends 2, 1 sends 1, and
		// any other value sends 0, so state 7 also sends 0. On success, mode takes the first two
		// reply bytes; on a nonzero status, mode keeps whatever the caller passed in.
		public virtual int GetFrequencyMode(int state, ref ushort mode)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(148);
			if (state == 0)
			{
				aebusCmdData.WriteByte(2);
			}
			else if (state == 1)
			{
				aebusCmdData.WriteByte(1);
			}
			else
			{
				aebusCmdData.WriteByte(0);
			}
			int num = Comm.Execute(aebusCmdData, true);
			// A nonzero status is returned as is, before ReceivedData is read, so a failed request
			// never parses a reply; the same early return guards every reader below.
			if (num != 0)
			{
				return num;
			}
			// BitConverter decodes in the host's byte order, so the reply layout has to match it;
			// here bytes 0 and 1 form mode.
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 151 is sent without a payload, and the reply holds three ushorts at offsets 0, 2
		// and 4 for mode, up and down. The out values are zeroed first because C# requires them to
		// be assigned even on the early failure return.
		public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
		{
			mode = 0;
			up = 0;
			down = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(151);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			up = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 2);
			down = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 4);
			return num;
		}

		// Same command 151, but with a two-byte selector: state 0 sends 4 and any other state
		// sends 1. This reply is read from offset 2, so mode, up and down come from bytes 2-3, 4-5
		// and 6-7, and the first two bytes are skipped; ToUInt16 therefore needs at least eight
		// bytes in ReceivedData here.
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
		{
			mode = 0;
			up = 0;
			down = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(151);
			if (state == 0)
			{
				aebusCmdData.WriteUShort(4);
			}
			else
			{
				aebusCmdData.WriteUShort(1);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 2);
			up = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 4);
			down = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 6);
			return num;
		}

		// Command 151 with selector 2; as in the state form above, the value sits at offset 2, not
		// 0.
		public virtual int GetRampMemoryMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(151);
			aebusCmdData.WriteUShort(2);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 2);
			return num;
		}

		// Command 158 without a selector; the threshold is a four-byte unsigned value at offset 0.
		public virtual int GetRetuningThreshold(ref uint threshold)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(158);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			threshold = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// The selector byte comes from state: 0 sends 2, 1 sends 1, and anything else sends 3. The
		// fallback differs from GetFrequencyMode, where it is 0, so the two mappings are not
		// interchangeable.
		public virtual int GetRetuningThreshold(int state, ref uint threshold)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(158);
			if (state == 0)
			{
				aebusCmdData.WriteByte(2);
			}
			else if (state == 1)
			{
				aebusCmdData.WriteByte(1);
			}
			else
			{
				aebusCmdData.WriteByte(3);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			threshold = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 159 with no payload; reads a four-byte time at offset 0.
		public virtual int GetTuneTime(ref uint time)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(159);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Unlike the other state forms, state is sent without mapping, cast to one byte. The
		// unchecked cast keeps only the low eight bits, so 256 sends 0 and -1 sends 255.
		public virtual int GetTuneTime(int state, ref uint time)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(159);
			aebusCmdData.WriteByte((byte)state);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 160: state 0 sends selector 2 and state 1 sends 1. For any other state nothing
		// is appended and the command goes out with an empty payload. The delay is read as four
		// bytes at offset 0.
		public virtual int GetTuneDelay(int state, ref uint delay)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(160);
			if (state == 0)
			{
				aebusCmdData.WriteByte(2);
			}
			else if (state == 1)
			{
				aebusCmdData.WriteByte(1);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			delay = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 161 with no selector; the frequency is four bytes at offset 0.
		public virtual int GetFixedFrequency(ref uint frequency)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(161);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 161 with selector 6 for state 0, 4 for state 1, and 0 otherwise, so state 2
		// sends 0.
		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(161);
			if (state == 0)
			{
				aebusCmdData.WriteByte(6);
			}
			else if (state == 1)
			{
				aebusCmdData.WriteByte(4);
			}
			else
			{
				aebusCmdData.WriteByte(0);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 2 on command 161. GetMinFrequency uses 3 and the state form of
		// GetFixedFrequency uses 0, 4 and 6, so only the selector tells these reads apart.
		public virtual int GetMaxFrequency(ref uint frequency)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(161);
			aebusCmdData.WriteByte(2);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 161 with selector 3, decoded the same way as the other command 161 reads.
		public virtual int GetMinFrequency(ref uint frequency)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(161);
			aebusCmdData.WriteByte(3);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// The four-byte array is allocated before the bus call, so on failure the caller still
		// gets a non-null array of zeros. On success the first four reply bytes are copied raw,
		// with no byte-order conversion.
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			processStatus = new byte[4];
			AEBusCmdData aebusCmdData = new AEBusCmdData(162);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			Array.Copy(aebusCmdData.ReceivedData, processStatus, 4);
			return num;
		}

		// Command 163 with selector 0; the reply carries four ushorts, one per fan, at offsets 0,
		// 2, 4 and 6. GetFanSpeedsRPM reads the same layout with selector 2. On failure all four
		// ref values keep their incoming values.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(163);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			fan1 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 6);
			return num;
		}

		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(163);
			aebusCmdData.WriteByte(2);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			fan1 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 6);
			return num;
		}

		// Command 168 without a payload; two bytes at offset 0.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(168);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			value = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 169. Besides filling limit, the decoded value is written to MaxPower, so a
		// failed read leaves MaxPower at its previous value.
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(169);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			limit = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			MaxPower = limit;
			return num;
		}

		// Command 170; the value also replaces ReflectedPowerLimit, but only on success.
		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(170);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			limit = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			ReflectedPowerLimit = limit;
			return num;
		}

		// Command 171 with selector 0 returns the limit without updating any shared property,
		// unlike selector 1 in GetMaxExternalFeedbackValue.
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(171);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			limit = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 171 with selector 1; the value is also stored in MaxExternalLimit.
		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(171);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			value = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			MaxExternalLimit = value;
			return num;
		}

		// The pulse readers from here through GetPulseSyncInputFaultTimeout all use command 172
		// with a two-byte selector: 1 here, then 2, 4 through 11, 13 or 12, and 14 through 19.
		// Selector 3 is never sent. Selector 1 returns a ushort that is also kept in
		// PulseMasterSlaveMode.
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			PulseMasterSlaveMode = mode;
			return num;
		}

		// Selector 2. The on/off flag is decoded as a ushort rather than a bool, so any nonzero
		// value comes through unchanged.
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(2);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			onOff = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 4 returns a four-byte delay at offset 0. As a ref argument, delay keeps its
		// incoming value when the status is nonzero.
		public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(4);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			delay = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 5 returns a two-byte mode.
		public virtual int GetPulseMemoryMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(5);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 6 returns a two-byte mode.
		public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(6);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 7. BitConverter.ToBoolean reads only the first byte and yields true for any
		// nonzero value, so 0x02 gives true.
		public virtual int GetPulseEnabled(out bool enabled)
		{
			enabled = false;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(7);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			enabled = BitConverter.ToBoolean(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 8; on success the mode is also cached in PulseArcMode.
		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(8);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			PulseArcMode = mode;
			return num;
		}

		// Selector 9 returns a four-byte time; the state form below also sends 9 for every state
		// except 0.
		public virtual int GetSlaveMaxOnTime(ref uint time)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(9);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// State 0 sends selector 19 and any other state sends 9, so GetSlaveMaxOnTime(1, ref t)
		// and GetSlaveMaxOnTime(ref t) send the same request.
		public virtual int GetSlaveMaxOnTime(int state, ref uint time)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			if (state == 0)
			{
				aebusCmdData.WriteShort(19);
			}
			else
			{
				aebusCmdData.WriteShort(9);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			time = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 10 returns a two-byte mode.
		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(10);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			mode = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 11 returns a four-byte value at offset 0.
		public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(11);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			cycle = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// State 0 sends selector 13 and any other state sends 12; both branches then read a
		// four-byte delay at offset 0.
		public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			if (state == 0)
			{
				aebusCmdData.WriteShort(13);
			}
			else
			{
				aebusCmdData.WriteUShort(12);
			}
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			delay = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selectors 14 and 15 return the pulsing frequency bounds as four-byte values; 16 and 17
		// below return the duty-cycle bounds as two-byte values.
		public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
			frequency = 0U;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(14);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
			frequency = 0U;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(15);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			frequency = BitConverter.ToUInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(16);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			dutyCycle = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(17);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			dutyCycle = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Selector 18 returns a two-byte timeout, which keeps its incoming value on failure.
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(172);
			aebusCmdData.WriteShort(18);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			timeout = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 173 with no payload; two bytes at offset 0.
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(173);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			dissipation = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 174 with two bytes, device then channel, passed through unchecked; the reply is
		// one ushort at offset 0.
		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(174);
			aebusCmdData.WriteByte(device);
			aebusCmdData.WriteByte(channel);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			value = BitConverter.ToUInt16(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Command 180 with selector 0; the latch is the first reply byte, taken raw.
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(180);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = aebusCmdData.ReceivedData[0];
			return num;
		}

		// Command 181 with selector 0. A new array sized to ReceivedDataLength replaces the
		// caller's array, so its length follows the reply rather than the array passed in. On
		// failure the caller's array is left in place. The other SPI reads work the same way with
		// selectors 1, 3 and 4.
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(181);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = new byte[aebusCmdData.ReceivedDataLength];
			Array.Copy(aebusCmdData.ReceivedData, data, data.Length);
			return num;
		}

		public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(181);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = new byte[aebusCmdData.ReceivedDataLength];
			Array.Copy(aebusCmdData.ReceivedData, data, data.Length);
			return num;
		}

		public virtual int GetSPIBuckADCData(ref byte[] data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(181);
			aebusCmdData.WriteByte(3);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = new byte[aebusCmdData.ReceivedDataLength];
			Array.Copy(aebusCmdData.ReceivedData, data, data.Length);
			return num;
		}

		public virtual int GetSPIRFControlADCData(ref byte[] data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(181);
			aebusCmdData.WriteByte(4);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = new byte[aebusCmdData.ReceivedDataLength];
			Array.Copy(aebusCmdData.ReceivedData, data, data.Length);
			return num;
		}

		// Command 182 with selector 0 returns four signed 32-bit values at offsets 0, 4, 8 and 12,
		// in the order reflected Q, reflected I, forward Q, forward I. Selectors 1 and 2 in the
		// next two methods return the same layout.
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(182);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			reflectedQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 12);
			return num;
		}

		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(182);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			reflectedQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 12);
			return num;
		}

		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(182);
			aebusCmdData.WriteByte(2);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			reflectedQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(aebusCmdData.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(aebusCmdData.ReceivedData, 12);
			return num;
		}

		// Command 183 with selector 0; GetLEDPanelOutputLatchState sends selector 1 and reads the
		// same single byte.
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(183);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = aebusCmdData.ReceivedData[0];
			return num;
		}

		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(183);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			data = aebusCmdData.ReceivedData[0];
			return num;
		}

		// Command 188 takes four bytes: the recipe number, then 0 and 0, then field 0.
		// GetRecipeNumIterations differs only in the last byte, which is 1. The count arrives as a
		// signed 32-bit value at offset 0.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(188);
			aebusCmdData.WriteByte(recipe);
			aebusCmdData.WriteByte(0);
			aebusCmdData.WriteByte(0);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			steps = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(188);
			aebusCmdData.WriteByte(recipe);
			aebusCmdData.WriteByte(0);
			aebusCmdData.WriteByte(0);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			iterations = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		// Per-step reads send the recipe, 1, the step number, then field 0 for the type or 1 for
		// the duration. For example, the duration of recipe 2, step 3 sends 2, 1, 3, 1.
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(188);
			aebusCmdData.WriteByte(recipe);
			aebusCmdData.WriteByte(1);
			aebusCmdData.WriteByte(step);
			aebusCmdData.WriteByte(0);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			stepType = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}

		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
			AEBusCmdData aebusCmdData = new AEBusCmdData(188);
			aebusCmdData.WriteByte(recipe);
			aebusCmdData.WriteByte(1);
			aebusCmdData.WriteByte(step);
			aebusCmdData.WriteByte(1);
			int num = Comm.Execute(aebusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			duration = BitConverter.ToInt32(aebusCmdData.ReceivedData, 0);
			return num;
		}
	}
}
