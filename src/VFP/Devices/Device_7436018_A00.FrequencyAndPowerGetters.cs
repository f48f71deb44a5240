/*
 * Sends fixed-format commands to the generator through Comm and converts the replies into the
 * caller's variables. Each method builds an AEBusCmdData for one command code, appends any
 * subcommand, selector or argument words, and calls Comm.Execute. A nonzero code is returned at
 * once. A zero code lets getters decode ReceivedData at fixed byte offsets into ref or out
 * parameters. Per-state getters send the state number followed by a zero word. A few methods also
 * store what they write or read in class members (PulseStateCount, MaxPower, ReflectedPowerLimit,
 * MaxExternalLimit, PulseMasterSlaveMode), and other parts of the class can read those members.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.ConfigFileEditor;

namespace VFP.Devices
{
	internal partial class Device_7436018_A00 :
        AEDevice,
        IMLPMainControlGroup,
        IMLPStateCount,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMLP,
        ISetpointMLP,
        IPowerReadoutMLP,
        IFrequencyReadoutMLP,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IMLPDevice,
        IFrequencyBasicMLP,
        ITuningParametersMLP,
        ITuningStartModeMLP,
        IFrequencySkipMLP,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IModelBasedMLPDirection,
        IModelBasedMLP,
        IModelBasedMultiLevelPulsingAE,
        IPulsingParametersMLP,
        IPulseMeasurementDelaysMLP,
        IMeasuredPulseStateDurationControl,
        IPowerEdgeRampingMLP,
        IFrequencyEdgeRampingMLP,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        IPowerLimitsMinusExternal,
        ISetPointRampingMultiLevelPulsing,
        IArcStatus,
        ISerialPort,
        INetwork,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ITemporaryPINEdit,
        IPINEdit,
        IExtendedTemporaryPINEdit,
        IExtendedPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditor32BitMLP,
        IZynqRegisterSection,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IEEPROMDigitalSignature,
        IEEPROM,
        IMLPLogging,
        ILogging,
        ISmithChartMLP,
        IStatisticsDisplay,
        IMonitorMLP,
        IMonitor,
        IDataLogging,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ICustomerInternalDataLogging,
        ISweepLogWithPSync,
        ISweepLog,
        IFastDAQThresholdStateTriggersDebug,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQThresholdStateTriggers,
        IFastDAQ,
        IResetStatistics,
        IConfigFile
	{
		// Writes the customer capture mode under command 0x76, subcommand 0x78, with a leading
		// 16-bit selector of 0 followed by the 32-bit mode. Returns Comm.Execute's code unchanged;
		// the getters below treat zero as success.
		public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
		{
			// Every method from here through SetRFBiasDACOffset builds command 0x76 and is told
			// apart only by its SubCommand value and payload.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			// set hardware 0-don't over write, 1- over write
			data.SubCommand = 0x78;
			// Selector 0 picks the capture-mode slot. Selectors 1 and 2 in the next two methods
			// share this subcommand, so this word must come before the 32-bit value.
			data.WriteUShort(0x00);
			data.WriteUInt(mode);
			return Comm.Execute(data, true);
		}
		// Same 0x76/0x78 frame as the capture-mode setter but with selector 1, so the 32-bit
		// timeBase lands in the time-base slot.
		public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x78;
			data.WriteUShort(0x01);
			data.WriteUInt(timeBase);
			return Comm.Execute(data, true);
		}
		// Reuses subcommand 0x78 with selector 2 as a reset request. The trailing 32-bit zero
		// keeps the frame the same six-byte shape as the other two selectors.
		public virtual int ResetInternalDataLogCustomer()
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x78;
			data.WriteUShort(0x02);
			data.WriteUInt(0x00);
			return Comm.Execute(data, true);
		}
		// Subcommand 0x7b carries a single zero word, and no reply data is read; only the status
		// code is returned.
		public virtual int ResetFaultLog()
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7b;
			data.WriteUShort(0x00);
			return Comm.Execute(data, true);
		}
		// Set trigger to tune command or not in RamToFRAM command proces state. ......
		public virtual int SetTuningStartMode(int state, ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7c;
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			data.WriteUShort(mode); //0 disable, 1 enable tune
			return Comm.Execute(data, true);
		}
		// Sends the 16-bit time alone under subcommand 0x7e. No scaling or range check is applied
		// here.
		public virtual int SetPulsingRampTime(ushort time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7e;
			data.WriteUShort(time);
			return Comm.Execute(data, true);
		}
		// Duty cycle in 0.1 percent
		public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7f;
			data.WriteUInt(frequency);
			data.WriteUShort(duty);
			return Comm.Execute(data, true);
		}
		// Duty cycle in 0.01 percent
		public virtual int SetPulseFrequencyDutyCycleTenthsCombo(uint frequency, ushort duty)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x7f;
			data.WriteUShort(0x02); //0x00 for 80kHZ, 0x02 for 400kHZ; set in two state command
			data.WriteUInt(frequency);
			data.WriteUShort(duty);
			return Comm.Execute(data, true);
		}

		// Writes command mode 0 and trigger 0 ahead of the state count under subcommand 0x95.
		public virtual int SetPulseStateCount(ushort count)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x95;
			data.WriteUShort(0x00);  //CommandMode
			data.WriteUShort(0x00);  //disable trigger
			data.WriteUShort(count); //number of states
			int result = Comm.Execute(data, true);
			// PulseStateCount is updated only after Execute returns 0, so a rejected write leaves
			// the member at the last count the device accepted.
			if(result == 0)
				this.PulseStateCount = count;
			return result;
		}
		// Frame is the state word, a zero word, then the 32-bit duration. The state is narrowed to
		// ushort like the other per-state calls.
		public virtual int SetPulseStateDuration(int state, uint duration)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x96;
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			data.WriteUInt(duration);
			return Comm.Execute(data, true);
		}
		// Sends the single mode word under subcommand 0x12c; only the status code comes back.
		public virtual int SetRFBiasDACManualMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x12c;
			data.WriteUShort(mode); // 0:Auto ; 1: Set
			return Comm.Execute(data, true);
		}
		// The raw 16-bit offset goes out unscaled under subcommand 0x12d.
		public virtual int SetRFBiasDACOffset(ushort offset)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x76);
			data.SubCommand = 0x12d;
			data.WriteUShort(offset);
			return Comm.Execute(data, true);
		}

		// New in Grendel 1.1.0
		//
		public virtual int ClearFaults()
		{
			// This command carries no payload, so the device's status code is the whole result.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x77); // 77h Clear Faults Command
			return Comm.Execute(data, true);
		}
		// Nothing here limits index; any 16-bit value is written as-is.
		public virtual int ResetStatistics(ushort index)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x7E); // 7Eh Reset Statistics
			data.WriteUShort(index);
			return Comm.Execute(data, true);
		}
		// If Execute fails, the method returns at once and firmwareNum keeps whatever the caller
		// passed in, because it is a ref parameter.
		public virtual int GetBackplaneFPGAFirmwareNum(ref string firmwareNum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x01);	// IOCTL_ID 1 = Backplane FPGA Firmware Number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// Decodes only the first ReceivedDataLength bytes with the platform default encoding,
			// then trims surrounding white space. For example, a reply of "  1234 " becomes
			// "1234".
			firmwareNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// Same request and decode path as GetBackplaneFPGAFirmwareNum; only the IOCTL selector
		// byte differs.
		public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x03);	// IOCTL_ID 3 = Bootloader Firmware Number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			firmwareNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// Follows the same 0x82 pattern with selector 4. On failure the ref string is left
		// untouched.
		public virtual int GetEtherCATAppFirmwareNumber(ref string firmwareNum)
		{
			// request firmware number
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x04);	// IOCTL_ID 4 = EtherCAT App Firmware Number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert firmware number from byte array to string
			firmwareNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// Same 0x82 flow with selector 15. The part number goes through the same default-encoding
		// decode and trim as the firmware numbers.
		public virtual int GetConfigFilePartNumber(ref string partNum)
		{
			// request Configuration File part number
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x0f);	// IOCTL_ID 15 = Configuration File part number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert part number from byte array to string
			partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// Selector 17 variant of the 0x82 reader, with identical error handling.
		public virtual int GetEthercatConfigPartNum(ref string partNum)
		{
			// request Ethercat Config part number
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x11);	// IOCTL_ID 17 = Ethercat Config Part Number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert part number from byte array to string
			partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// Selector 18 variant of the 0x82 reader, with identical error handling.
		public virtual int GetEtherCATESIFilePartNum(ref string partNum)
		{
			// request EtherCAT ESI file part number
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x82); // 82h - Read CMSE IOCTL Data
			data.WriteByte(0x12);	// IOCTL_ID 18 = ETherCAT ESI part number
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert part number from byte array to string
			partNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
			return result;
		}
		// The reply's first two bytes are read as an unsigned 16-bit value in the host's byte
		// order. On a little-endian machine, bytes 0x10 0x27 give 10000.
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
		{
			// request CEX Phase offset
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x84); // 84h - Read CEX and Modulator Parameters subcommand
			data.WriteByte(0x00);	// CEX Phase Offset
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert result from byte array to unsigned 16-bit integer
			PhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		// timer is an out parameter, so it is zeroed first; callers see 0 instead of a stale value
		// when Execute fails.
		public virtual int GetWatchdogTimer(out ushort timer)
		{
			timer = 0;
			// request watchdog timer
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x8b); // 8Bh - Watchdog Timer Command
			data.WriteByte(0x00);	//Get Watchdog Timer
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert result from byte array to unsigned 16-bit integer
			timer = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetAEBusTimeOut(out ushort time)
		{
			time = 0;
			// request bus timeout
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x8c); // 8Ch - Bus Timeout Command
			// Command 0x8c is sent with no payload, and the timeout is taken from the first two
			// reply bytes.
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// convert result from byte array to unsigned 16-bit integer
			time = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		// Readers 0x90 through 0x94 share one request layout: the state word followed by a zero
		// word. The 32-bit result comes from reply bytes 0 to 3, and on failure the ref frequency
		// is not changed.
		public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x90); // Read minimum Tuning Frequency Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same per-state layout as the minimum reader; only the command code differs.
		public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x91); // 91h Read Maximum Tuning Frequency Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same per-state layout; the start frequency is decoded as a 32-bit value from offset 0.
		public virtual int GetTuningStartFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x92); // 92h Read Tuning Start Frequency Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same per-state layout, reading the 32-bit frequency the device reports for that state.
		public virtual int GetActualFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x93); // 93h read actual frequency command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same request as the frequency readers, but only two reply bytes are decoded, as a 16-bit
		// mode.
		public virtual int GetFrequencyMode(int state, ref ushort mode)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x94); // 94h Read Frequency Mode
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		// Decodes three consecutive 16-bit words from a reply of at least six bytes: mode at
		// offset 0, up at 2 and down at 4. All three outputs start at 0, so a failed call hands
		// back zeros.
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
		{
			mode = 0;
			up = 0;
			down = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x97); // 97h Read Power or Frequency Edge Ramping Parameters Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(data.ReceivedData, 0);
			up = BitConverter.ToUInt16(data.ReceivedData, 2);
			down = BitConverter.ToUInt16(data.ReceivedData, 4);
			return result;
		}
		// Reuses command 0x97 with only a state word of 2 and no trailing zero word. The mode is
		// read from reply bytes 2 and 3, skipping the first word.
		public virtual int GetRampMemoryMode(out ushort mode)
		{
			mode = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x97); // 97h Read Power or Frequency Edge Ramping Parameters Command
			data.WriteUShort((ushort)0x02);	// use a state value of 2 to call RW_RAMP_MEMORY_MODE 
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(data.ReceivedData, 2);
			return result;
		}
		// The mode arrives as one byte and is taken straight from ReceivedData[0] without
		// BitConverter.
		public virtual int GetRegulationMode(int state, ref byte mode)
		{
			AECommLibrary.AEBusCmdData data =
				new AECommLibrary.AEBusCmdData(0x9A); // 9Ah Read Regulation Mode Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = data.ReceivedData[0];
			return result;
		}
		// Same per-state request. The tune time is decoded as a 32-bit unsigned value from offset
		// 0.
		public virtual int GetTuneTime(int state, ref uint time)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x9f); // 9Fh Read Tune Time Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			time = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Command 0xa1 takes a state word, a zero word and a parameter selector. Selector 0 with
		// the caller's state returns a 32-bit frequency.
		public virtual int GetFixedFrequency(int state, ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa1); // A1h Read Model Based Parameters command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			data.WriteUShort(0x00);//model based fixed frequency
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Sends state 0 with selector 2, so the result does not depend on any caller-chosen state.
		public virtual int GetMaximumFrequency(ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa1); // A1h Read Model Based Parameters command
			data.WriteUShort(0x00);
			data.WriteUShort(0x00);
			data.WriteUShort(0x02);//model based maximum frequency
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same frame as GetMaximumFrequency with selector 3.
		public virtual int GetMinimumFrequency(ref uint frequency)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa1); // A1h Read Model Based Parameters command
			data.WriteUShort(0x00);
			data.WriteUShort(0x00);
			data.WriteUShort(0x03);//model based minimum frequency
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			// A new four-byte array is assigned before the call, so on failure the caller gets
			// four zeros. On success the first four reply bytes are copied in order.
			processStatus = new byte[4];
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa2); // A2h Read Process Status command
			int result = Comm.Execute(data, true);
			if(result != 0)
			{
				return result;
			}
			System.Array.Copy(data.ReceivedData, processStatus, 4);
			return result;
		}
		// Subcommand 0 returns four 16-bit tach counts packed back to back. fan1 to fan4 come from
		// offsets 0, 2, 4 and 6, so the reply must hold at least eight bytes.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa3); // A3h Fan Operation Command
			data.WriteByte(0x00); // Read Fan Speeds - Tach Counts subcommand
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			fan1 = BitConverter.ToUInt16(data.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(data.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(data.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(data.ReceivedData, 6);			
			return result;
		}
		// Same eight-byte layout as the tach-count reader, with subcommand 2. The fan outputs are
		// refs and keep their prior values on failure.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa3); // A3h Fan Operation Command
			data.WriteByte(0x02); // Read Fan Speeds - RPM subcommand
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			fan1 = BitConverter.ToUInt16(data.ReceivedData, 0);
			fan2 = BitConverter.ToUInt16(data.ReceivedData, 2);
			fan3 = BitConverter.ToUInt16(data.ReceivedData, 4);
			fan4 = BitConverter.ToUInt16(data.ReceivedData, 6);
			return result;
		}
		// Per-state request; the setpoint is the 32-bit value at offset 0 of the reply.
		public virtual int GetSetpoint(int state, ref uint setpoint)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa4); // A4h read power or regulation value command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			setpoint = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Per-state request. Forward power is a 32-bit unsigned value, so readings above 65535 are
		// not truncated.
		public virtual int GetForwardPower(int state, ref uint power)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa5); // A5h GetForward Power Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			power = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same layout as GetForwardPower under command 0xa6.
		public virtual int GetReflectedPower(int state, ref uint power)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa6); // A6h Get Reflected Power Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			power = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// Same layout as GetForwardPower under command 0xa7.
		public virtual int GetDeliveredPower(int state, ref uint power)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa7); // A7h Get Delivered Power Command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			power = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}
		// No payload is sent; the value is the first 16-bit word of the reply.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa8); // A8h get external feedback readback command
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			value = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xa9); // A9h Get User Power Limit Command
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			limit = BitConverter.ToUInt16(data.ReceivedData, 0);
			// Storing the value in MaxPower makes every successful read refresh that member. A
			// failed read leaves it as it was.
			this.MaxPower = limit;
			return result;
		}
		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xaa); // AAh GetUserReflectedLimit Command
			// The value is also stored in ReflectedPowerLimit, but only after a successful read.
			data.WriteByte(0x00);	// Actual Limit set by Customer
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			limit = BitConverter.ToUInt16(data.ReceivedData, 0);
			this.ReflectedPowerLimit = limit;
			return result;
		}
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
			// Same command as GetMaxExternalFeedbackValue with selector 0. Unlike that method,
			// this one stores nothing in a member.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xab); // ABh Get external feedback limits command
			data.WriteByte(0x00);	// Actual Limit set by Customer
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			limit = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xab); // ABh Get external feedback limits command
			data.WriteByte(0x01);	// Max External Feedback value
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			value = BitConverter.ToUInt16(data.ReceivedData, 0);
			// The maximum is kept in MaxExternalLimit, so later code can use it without another
			// bus call.
			this.MaxExternalLimit = value;
			return result;
		}
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			mode = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xac); // ACh pulse control features command
			// Command 0xac takes a 16-bit feature selector written with WriteShort. The mode read
			// here is also stored in PulseMasterSlaveMode.
			data.WriteShort(0x01);	// 0x01 = get pulse mater/slave mode
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(data.ReceivedData, 0);
			this.PulseMasterSlaveMode = mode;
			return result;
		}
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xac); // ACh pulse control features command
			// Selector 2 returns a single 16-bit flag word.
			data.WriteShort(0x02);	// 0x02 = get pulse sync output enable
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			onOff = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetPulseSyncInputDelay(out uint delay)
		{
			delay = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xac); // ACh pulse control features command
			// This is the only 0xac reader here that decodes a 32-bit value, so the reply must
			// carry at least four bytes.
			data.WriteShort(0x04);	// 0x04 = get pulse sync inpout delay
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			delay = BitConverter.ToUInt32(data.ReceivedData, 0);
			return result;
		}		
		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xac); // ACh pulse control features command
			// Selector 0x0A returns a 16-bit mode word. It is not stored in a member, unlike the
			// master/slave mode.
			data.WriteShort(0x0A);	// 0x0A = get pulse sync output mode
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		// Per-state request like the power readers, but dissipation is decoded as 16 bits instead
		// of 32.
		public virtual int GetPowerDissipation(int state, ref ushort dissipation)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xad); // ADh read power dissipation command
			data.WriteUShort((ushort)state);
			data.WriteUShort(0x00);
			int result = Comm.Execute(data, true);
			if (result != 0)
				return result;
			dissipation = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			// Device and channel each go out as one byte, and neither is range checked here. The
			// reply's first two bytes are the DAC value.
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xae); // AEh Get DAC state command
			data.WriteByte(device); // 0:DAC5571-1;1:DAC5571-2;3:DAC7554A-1;4:DAC7554A-2
			data.WriteByte(channel);// DAC number of channels
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			value = BitConverter.ToUInt16(data.ReceivedData, 0);
			return result;
		}
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			// The command object is named commandData because the ref parameter already uses the
			// name data. The latch value is one raw byte.
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb4); // B4h Read SPI Data command
			commandData.WriteByte(0x00);	// Read Input Latch Data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			data = commandData.ReceivedData[0];
			return result;
		}
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb5); // B5h Read SPI Data command
			commandData.WriteByte(0x00);	// Motherboard Onboard ADC data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			// The output array is sized to ReceivedDataLength, so its length follows the device's
			// reply. The caller's array is replaced only when Execute succeeds.
			data = new byte[commandData.ReceivedDataLength];
			System.Array.Copy(commandData.ReceivedData, data, data.Length);
			return result;
		}
		public virtual int GetSPIUserCardADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb5); // B5h Read SPI Data command
			// Subcommand 2 variant; it uses the same copy-out and leaves the caller's array alone
			// on failure.
			commandData.WriteByte(0x02);	// User Card ADC Data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			data = new byte[commandData.ReceivedDataLength];
			System.Array.Copy(commandData.ReceivedData, data, data.Length);
			return result;
		}
		public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb5); // B5h Read SPI Data command
			// Subcommand 3 variant; the whole reply is copied without decoding.
			commandData.WriteByte(0x03);	// DC Section ADC2 Data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			data = new byte[commandData.ReceivedDataLength];
			System.Array.Copy(commandData.ReceivedData, data, data.Length);
			return result;
		}
		public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb5); // B5h Read SPI Data command
			// Subcommand 4 variant; the whole reply is copied without decoding.
			commandData.WriteByte(0x04);	// DC Section ADC1 Data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			data = new byte[commandData.ReceivedDataLength];
			System.Array.Copy(commandData.ReceivedData, data, data.Length);
			return result;
		}
		public virtual int GetSPIRFCBoardADCData(ref byte[] data)
		{
			AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xb5); // B5h Read SPI Data command
			// Subcommand 5 variant; the whole reply is copied without decoding.
			commandData.WriteByte(0x05);	// RFC Board ADC Data subcommand
			int result = Comm.Execute(commandData, true);
			if (result != 0)
			{
				return result;
			}
			data = new byte[commandData.ReceivedDataLength];
			System.Array.Copy(commandData.ReceivedData, data, data.Length);
			return result;
		}
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0xb6); // b6h get uncorrected voltage measurement data
			data.WriteByte(0x00);	// Uncorrected Voltage Measurement Data
			int result = Comm.Execute(data, true);
			if (result != 0)
			{
				return result;
			}
			// Four signed 32-bit values are read from a 16-byte reply at offsets 0, 4, 8 and 12.
			// Because they are signed, a word of 0xFFFFFFFF decodes as -1 on a little-endian host.
			reflectedQ = BitConverter.ToInt32(data.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(data.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(data.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(data.ReceivedData, 12);
			return result;
		}
	}
}
