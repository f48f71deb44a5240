/*
 * Reads settings and measurements back from the generator over the AE bus, one device command per
 * method. Each getter builds an AEBusCmdData for a command number and may append selector bytes or
 * 16-bit codes that pick one item within that command. It runs the request through Comm.Execute
 * and returns at once on any code other than ERR_NONE. On success it decodes ReceivedData at fixed
 * offsets with BitConverter, which uses the host's byte order. Commands 172 (pulsing) and 188
 * (recipes) serve many getters through selectors, and the overloads that take a state argument
 * switch selectors on whether state is 0. A few getters also cache what they read in class members
 * (MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode) that the
 * rest of the partial class shares.
 */
namespace VFP.Devices
{
	using AECommLibrary;
    using System;

	using VFP.Forms.Main.Input;
	using VFP.Forms.Main.Readout;
	using VFP.Forms.Main.Info;
	using VFP.Forms.Main;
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
	using VFP.Forms.Configuration.Pulsing;
	using VFP.Forms.Configuration.Frequency;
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

	internal partial class Device_7434666_B00 : AEDevice,
		IPowerOnOff,
		IFrequencyReadoutSingleDualPulsing,
		IPowerReadoutSingleDualPulsing,
		IRegulationModeMultiLevelPulsing,
		IRegulationMode,
		IControlMode,
		ISetpoint,
		ISetpointDualLevelPulsing,
		IExternalReadbackBias,
		IUnitInfo,
		IGeneratorReadings,
		IFenneRo,
		IProcessStatus,
		IFaultsWarnings,
		IBasicViewDualPulsing,
		IBasicViewStandard,
		ISerialPort,
		INetwork,
		IWatchdog,
		IPowerLimits,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryMode,
		IRealTimeClock,
		IRecipe,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IPINReadOnly,
		IArcConfiguration,
		IArcStatus,
		ICexControl,
		IPulsingMode,
		IPulsingParameters,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulseMeasurementDelays,
		IPulsingCapabilities,
		IMeasuredPulsingParameters,
		IPowerEdgeRampingDualPulsing,
		IFrequencyEdgeRampingDualPulsing,
		IFastIgnition,
		IFastIgnitionTuning,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningModeVarToFixedSolo,
		IDualPulsingParamConsolidated,
		ISmithChart,
		ILogging,
		IMonitor,
		IStatisticsDisplay,
		IStatisticsPulsingSampleTimeWindow,
		IFastDAQ,
		IPINEdit,
		ILoopOperation,
		IDACSlider,
		IMotherboardOnboardADC,
		IMainBoostADC,
		IBuckADC,
		IRFControlADC,
		IMeasurementData,
		IMeasurementCorrectionFactors,
		IUserCardBase,
		IInputLatchData,
		IOutputLatchData,
		IUserCardSetpointInput,
		IUserCardDCBiasInput,
		IForwardPowerDAC,
		IReflectedPowerDAC,
		IDeliveredPowerDAC,
		IColdplateWaterThermistor,
		IBoostThermistor,
		IBuckThermistor,
		IRFControlThermistor,
		IRegisterEditor,
		IDCSectionFPGA,
		IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase,
		IDCVoltageCurrent,
		IBuckLEM,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IEEPROMDigitalSignature,
		IEEPROM,
		ITuningLogDualPulsing,
		ITuningLog,
		ISweepLog,
		IResetStatistics,
		IDataLogging,
		IInternalLogging,
		ILoggingEvent,
        ICommunicationLogging,
		IAutoRunDualPulsing,
		IAutoRun,
		IEasyButton
	{
		// Sends command 161 with selector byte 3 and decodes bytes 0 to 3 of the reply as an
		// unsigned 32-bit frequency. Because frequency is passed by ref, a failed call leaves the
		// caller's previous value in place, so callers must check the returned code before using
		// it.
		public virtual int GetMinFrequency(ref uint frequency)
		{
			AEBusCmdData busService = new AEBusCmdData(161);
			busService.WriteByte(3);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			frequency = BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		public virtual int GetProcessStatus(out byte[] processStatus)
		{
			// The array is allocated before the bus call, so even when the command fails the
			// caller receives a zero-filled 4-byte array rather than an unassigned out value.
			processStatus = new byte[4];
			AEBusCmdData busService = new AEBusCmdData(162);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			// Only the first four reply bytes are kept, matching the array allocated above.
			Array.Copy(busService.ReceivedData, processStatus, 4);
			return error;
		}
		
		// Command 163 with selector 0 returns four 16-bit tach counts packed back to back, so fan
		// N is read at offset 2*(N-1): fan 1 at 0, fan 2 at 2, fan 3 at 4, fan 4 at 6.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData busService = new AEBusCmdData(163);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			fan1 = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			fan2 = System.BitConverter.ToUInt16(busService.ReceivedData, 2);
			fan3 = System.BitConverter.ToUInt16(busService.ReceivedData, 4);
			fan4 = System.BitConverter.ToUInt16(busService.ReceivedData, 6);
			return error;
		}

		// Same command 163 as the tach-count getter, but selector 2 makes the device return RPM
		// values. The reply uses the same four 16-bit slots at offsets 0, 2, 4 and 6, so the two
		// methods decode identically.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
		{
			AEBusCmdData busService = new AEBusCmdData(163);
			busService.WriteByte(2);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			fan1 = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			fan2 = System.BitConverter.ToUInt16(busService.ReceivedData, 2);
			fan3 = System.BitConverter.ToUInt16(busService.ReceivedData, 4);
			fan4 = System.BitConverter.ToUInt16(busService.ReceivedData, 6);
			return error;
		}

		// Command 168 carries no payload; the result is the first two reply bytes read as an
		// unsigned 16-bit value.
		public virtual int GetExternalFeedback(ref ushort value)
		{
			AEBusCmdData busService = new AEBusCmdData(168);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			value = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Command 169 with no payload.
		public virtual int GetUserPowerLimit(ref ushort limit)
		{
			AEBusCmdData busService = new AEBusCmdData(169);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			limit = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			// The limit is cached in MaxPower only after a successful read; on failure MaxPower
			// keeps whatever value it held before.
			MaxPower = limit; // save local copy.
			return error;
		}
		// Command 170 mirrors the power-limit getter above, caching the result in
		// ReflectedPowerLimit only on success.
		public virtual int GetUserReflectedLimit(ref ushort limit)
		{
			AEBusCmdData busService = new AEBusCmdData(170);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			limit = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			ReflectedPowerLimit = limit; // save local copy.
			return error;
		}
		// Command 171 is shared by two getters: selector 0 returns this user limit, and selector 1
		// returns the maximum value. Only the selector 1 getter updates MaxExternalLimit.
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
			AEBusCmdData busService = new AEBusCmdData(171);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			limit = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
			AEBusCmdData busService = new AEBusCmdData(171);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			value = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			// The maximum is cached so it can be read later without another bus round trip; a
			// failed read leaves the old cached value.
			MaxExternalLimit = value; // save local copy.
			return error;
		}
		// Command 172 groups the pulsing parameters, and its selector is written as a 16-bit value
		// (WriteShort) rather than a byte. Selector 1 returns the master/slave mode. mode is set
		// to 0 first because an out parameter must be assigned before the early error return, so
		// on failure the caller sees 0 and can tell it from a real 0 only by the return code.
		public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			mode = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			// Caches the mode in PulseMasterSlaveMode on success only.
			PulseMasterSlaveMode = mode; // save local copy
			return error;
		}
		// Selector 2 of command 172 reads the sync output state as a 16-bit value, and it is 0
		// when the call fails.
		public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(2);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			onOff = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Selector 4 returns a 32-bit delay, so this getter reads four bytes, unlike the 16-bit
		// mode getters around it.
		public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(4);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			delay = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		// Selector 5 returns a 16-bit mode.
		public virtual int GetPulseMemoryMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(5);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			mode = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Selector 6 returns a 16-bit mode.
		public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(6);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			mode = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Selector 7. BitConverter.ToBoolean looks only at the first reply byte and yields true
		// for any nonzero byte, so a reply beginning 0x02 still reads as enabled.
		public virtual int GetPulseEnabled(out bool enabled)
		{
			enabled = false;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(7);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			enabled = System.BitConverter.ToBoolean(busService.ReceivedData, 0);
			return error;
		}
		// Selector 8, cached in PulseArcMode after a successful read.
		public virtual int GetPulseArcManagementMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(8);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			mode = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			PulseArcMode = mode; // save local copy.
			return error;
		}
		// Selector 9 returns a 32-bit on-time.
		public virtual int GetSlaveMaxOnTime(ref uint time)
		{
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(9);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			time = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		
		// State 0 sends selector 19, and any other state sends selector 9. GetSlaveMaxOnTime(1,
		// ref t) therefore issues exactly the same request as the single-argument overload above.
		public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
			AEBusCmdData busService = new AEBusCmdData(172);
            if (state == 0)
                busService.WriteShort(19);
            else
                busService.WriteShort(9);
            int error = Comm.Execute(busService, true);
            if (error != (int)AEComm.Err.ERR_NONE)
                return error;
            time = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		// Selector 10 returns a 16-bit output mode, which is 0 on failure.
		public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(10);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			mode = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Selector 11 returns a 32-bit duty cycle.
		public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(11);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			cycle = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		// State 0 sends selector 13 and any other state sends selector 12. This branch writes the
		// selector through WriteUShort while the other branches in this file use WriteShort.
		public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
			AEBusCmdData busService = new AEBusCmdData(172);
			if (state == 0)
				busService.WriteShort(13);
			else
				busService.WriteUShort(12);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			delay = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		// Selectors 14 and 15 return the minimum and maximum pulsing frequency as 32-bit values,
		// each preset to 0 so that a failed call yields 0.
		public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(14);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			frequency = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(15);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			frequency = System.BitConverter.ToUInt32(busService.ReceivedData, 0);
			return error;
		}
		// Selectors 16 and 17 return the minimum and maximum duty cycle as 16-bit values, unlike
		// the 32-bit duty cycle that selector 11 returns.
		public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(16);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			dutyCycle = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(17);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			dutyCycle = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Selector 18 returns a 16-bit timeout; by ref, so it is unchanged on failure.
		public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
			AEBusCmdData busService = new AEBusCmdData(172);
			busService.WriteShort(18);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			timeout = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Command 173 with no payload; the first two reply bytes hold the value.
		public virtual int GetPowerDissipation(ref ushort dissipation)
		{
			AEBusCmdData busService = new AEBusCmdData(173);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			dissipation = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Command 174 takes the device byte first and the channel byte second, so swapping the two
		// arguments addresses a different DAC output.
		public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
			AEBusCmdData busService = new AEBusCmdData(174);
			busService.WriteByte(device);
			busService.WriteByte(channel);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			value = System.BitConverter.ToUInt16(busService.ReceivedData, 0);
			return error;
		}
		// Command 180 with selector 0 returns a single latch byte taken from reply index 0.
		public virtual int GetUserCardInputLatchData(ref byte data)
		{
			AEBusCmdData busService = new AEBusCmdData(180);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = busService.ReceivedData[0];
			return error;
		}
		// Command 181 returns variable-length ADC data chosen by the selector byte, here 0. Unlike
		// the fixed-size getters, this allocates a new array sized to ReceivedDataLength and
		// replaces the caller's reference, so the length follows the reply. On failure the
		// caller's array reference is left unchanged.
		public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
			AEBusCmdData busService = new AEBusCmdData(181);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = new byte[busService.ReceivedDataLength];
			Array.Copy(busService.ReceivedData, data, data.Length);
			return error;
		}
		
		// Same command 181 and copy logic with selector 1.
		public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
			AEBusCmdData busService = new AEBusCmdData(181);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = new byte[busService.ReceivedDataLength];
			Array.Copy(busService.ReceivedData, data, data.Length);
			return error;
		}
		
		
		// Same command 181 and copy logic with selector 3.
		public virtual int GetSPIBuckADCData(ref byte[] data)
		{
			AEBusCmdData busService = new AEBusCmdData(181);
			busService.WriteByte(3);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = new byte[busService.ReceivedDataLength];
			Array.Copy(busService.ReceivedData, data, data.Length);
			return error;
		}
		// Same command 181 and copy logic with selector 4.
		public virtual int GetSPIRFControlADCData(ref byte[] data)
		{
			AEBusCmdData busService = new AEBusCmdData(181);
			busService.WriteByte(4);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = new byte[busService.ReceivedDataLength];
			Array.Copy(busService.ReceivedData, data, data.Length);
			return error;
		}

		// Command 182 with selector 0 returns four signed 32-bit values at offsets 0, 4, 8 and 12.
		// In each pair Q comes before I: reflected Q, reflected I, forward Q, forward I.
		public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData busService = new AEBusCmdData(182);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			reflectedQ = BitConverter.ToInt32(busService.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(busService.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(busService.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(busService.ReceivedData, 12);
			return error;
		}

		// Selector 1 of command 182 returns the same four-value layout.
		public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData busService = new AEBusCmdData(182);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			reflectedQ = BitConverter.ToInt32(busService.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(busService.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(busService.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(busService.ReceivedData, 12);
			return error;
		}

		// Selector 2 of command 182 returns the same four-value layout, decoded with the same
		// offsets.
		public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
		{
			AEBusCmdData busService = new AEBusCmdData(182);
			busService.WriteByte(2);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			reflectedQ = BitConverter.ToInt32(busService.ReceivedData, 0);
			reflectedI = BitConverter.ToInt32(busService.ReceivedData, 4);
			forwardQ = BitConverter.ToInt32(busService.ReceivedData, 8);
			forwardI = BitConverter.ToInt32(busService.ReceivedData, 12);
			return error;
		}


		// Command 183 with selector 0 returns one latch byte at reply index 0.
		public virtual int GetUserCardOutputLatchData(ref byte data)
		{
			AEBusCmdData busService = new AEBusCmdData(183);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = busService.ReceivedData[0];
			return error;
		}
		// Selector 1 of command 183 reads a different single-byte latch state.
		public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
			AEBusCmdData busService = new AEBusCmdData(183);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			data = busService.ReceivedData[0];
			return error;
		}
		// Command 188 always takes four bytes: recipe, section, step and field. Section 0
		// addresses recipe-wide values, so the step byte is sent as 0. Field 0 returns the step
		// count as a signed 32-bit value.
		public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(0);
			busService.WriteByte(0); // not used
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			steps = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Same recipe-wide section 0 as the step count, with field 1 selecting the iteration
		// count.
		public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(0);
			busService.WriteByte(0); // not used
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			iterations = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Section 1 addresses one step. Fields 0 to 6 select type, duration, setpoint, ramp mode,
		// ramp rate, frequency mode and frequency in turn, and each is returned as a signed 32-bit
		// value.
		public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(0);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			stepType = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 1 of section 1 returns the duration of the given step.
		public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			duration = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 2 of section 1 returns the step setpoint.
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(2);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			setpoint = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// State 0 sends section byte 2, and any other state sends section 1, the same request as
		// the overload without state. For example, GetRecipeStepSetpoint(3, 5, 0, ref sp) sends 3,
		// 2, 5, 2.
		public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
			AEBusCmdData busService = new AEBusCmdData(188);
            busService.WriteByte(recipe);
            if (state == 0)
                busService.WriteByte(2);
            else
                busService.WriteByte(1);
            busService.WriteByte(step);
			busService.WriteByte(2);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			setpoint = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 3 of section 1 returns the ramp mode.
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(3);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			rampMode = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Same state switch as the setpoint overload: state 0 sends section 2, otherwise section
		// 1, with field 3.
		public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
		{
        
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
            if(state == 0)
                busService.WriteByte(2);
			else
                busService.WriteByte(1);
            busService.WriteByte(step);
			busService.WriteByte(3);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			rampMode = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 4 of section 1 returns the ramp rate.
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(4);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			rampRate = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// State 0 sends section 2, otherwise section 1, with field 4, so any nonzero state matches
		// the overload without state.
		public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			if(state == 0)
                busService.WriteByte(2);
			else
                busService.WriteByte(1);
            busService.WriteByte(step);
			busService.WriteByte(4);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			rampRate = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 5 of section 1 returns the frequency mode.
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(5);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			freqMode = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}

		// State 0 sends section 2, otherwise section 1, with field 5.
		public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			if(state == 0)
                busService.WriteByte(2);
			else
                busService.WriteByte(1);
            busService.WriteByte(step);
			busService.WriteByte(5);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			freqMode = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Field 6 of section 1 returns the step frequency as a signed 32-bit value.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
			busService.WriteByte(1);
			busService.WriteByte(step);
			busService.WriteByte(6);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			frequency = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// State 0 sends section 2, otherwise section 1, with field 6. For example, state 1, recipe
		// 0, step 2 sends 0, 1, 2, 6.
		public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
		{
			AEBusCmdData busService = new AEBusCmdData(188);
			busService.WriteByte(recipe);
            if (state == 0)
                busService.WriteByte(2);
            else
                busService.WriteByte(1);
            busService.WriteByte(step);
			busService.WriteByte(6);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			frequency = BitConverter.ToInt32(busService.ReceivedData, 0);
			return error;
		}
		// Command 189 with selector 1 returns the active recipe as the single byte at reply index
		// 0. By ref, it is unchanged on failure.
		public virtual int GetActiveRecipe(ref byte recipe)
		{
			AEBusCmdData busService = new AEBusCmdData(189);
			busService.WriteByte(1);
			int error = Comm.Execute(busService, true);
			if (error != (int)AEComm.Err.ERR_NONE)
				return error;
			recipe = busService.ReceivedData[0];
			return error;
		}
	}
}
