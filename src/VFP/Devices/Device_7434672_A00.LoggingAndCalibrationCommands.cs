/*
 * Encodes device settings and debug actions as AE Bus command packets, sends them through
 * Comm.Execute and returns that call's result code. Apart from Unlock, which goes through
 * UnlockAdvanced, each method builds one AEBusCmdData around a command number and writes its
 * fields in the order the device reads them. Where the command is the shared 0x57 debug command,
 * the method also sets a SubCommand, and often a leading selector byte or word picks the action.
 * The pulsing-state overloads of the tuning setters put a PulseParameterStatesType byte, mapped
 * from a FrequencyStateType value, ahead of the value; the plain overloads send the value alone.
 * Only Reset and SetInternalLoggingEvent can return without sending, and only Reset and Unlock act
 * on the reply, raising OnResetting or OnUnlocked after a success.
 */
using System.Windows.Forms ;

using AECommLibrary ;

using VFP.Forms ;
using VFP.Forms.Main.Input ;
using VFP.Forms.Main.Readout ;
using VFP.Forms.Main.Info ;
using VFP.Forms.Main ;
using VFP.Forms.Configuration ;
using VFP.Forms.Configuration.Limits ;
using VFP.Forms.Configuration.Frequency ;
using VFP.Forms.Configuration.RTC ;
using VFP.Forms.Configuration.Recipe ;
using VFP.Forms.Configuration.Network ;
using VFP.Forms.Configuration.SerialPort ;
using VFP.Forms.Configuration.ArcManagement ;
using VFP.Forms.Configuration.SetpointRamping ;
using VFP.Forms.Configuration.Watchdog ;
using VFP.Forms.Configuration.UserCard ;
using VFP.Forms.Configuration.Pulsing ;
using VFP.Forms.Configuration.CEX ;
using VFP.Forms.Configuration.PIN ;
using VFP.Forms.Configuration.General ;
using VFP.Forms.Configuration.DualPulsing ;
using VFP.Forms.EasyButton ;
using VFP.Forms.SmithChart ;
using VFP.Forms.Logging ;
using VFP.Forms.Monitor ;
using VFP.Forms.Statistics ;
using VFP.Forms.ResetStatistics ;
using VFP.Forms.AutoRun ;
using VFP.Forms.TuningLog ;
using VFP.Forms.FastDAQ ;
using VFP.Forms.SweepLog ;
using VFP.Forms.DataLogging ;
using VFP.Forms.EEPROM ;
using VFP.Forms.Technical.Fan ;
using VFP.Forms.Technical.PIN ;
using VFP.Forms.Technical.LEDPanel ;
using VFP.Forms.Technical.DCFaultLog ;
using VFP.Forms.Technical.DCSection ;
using VFP.Forms.Technical.DMA ;
using VFP.Forms.Technical.Measurement ;
using VFP.Forms.Technical.Pulsing ;
using VFP.Forms.Technical.Thermistor ;
using VFP.Forms.Technical.UserCard ;
using VFP.Forms.Technical.SPIBusADCData ;
using VFP.Forms.Technical.MaskedFaults ;
using VFP.Forms.Technical.CEX ;
using VFP.Forms.Technical.PerformanceMonitor ;
using VFP.Forms.Technical.ControlLoop ;

namespace VFP.Devices
{
	internal partial class Device_7434672_A00 : AEDevice,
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
		IPowerLimitsCorrectionCoeffUserMemoryMode,
		IPowerLimitsCorrectionCoeff,
		IPowerLimits,
		ISetPointRampingMultiLevelPulsing,
		IRampingMemoryMode,
		IRealTimeClock,
		IRecipe,
		IEditRecipeDualPulsing,
		IEditRecipe,
		IPINReadOnly,
		IExtendedPINReadOnly,
		IArcConfiguration,
		IArcStatus,
		ICexControl,
		IPulsingMode,
		IPulsingParametersSimultaneousSend,
		IPulsingParameters,
		ISyncDelayDualPulsing,
		ISlaveDualPulsing,
		IPulsingOutput,
		IPulsingRamp,
		IPSyncInMultiplier,
		IPulseMeasurementDelays,
		IPulsingCapabilities,
		IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold,
		IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsingOffState,
		IFrequencyEdgeRampingDualPulsing,
		IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		IFastIgnitionTuningStepBounds,
		IFastIgnitionTuning,
		IFastIgnition,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		IFrequencyBasicAndMemoryModeMultiLevelPulsing,
		IFrequencyBasicMultiLevelPulsing,
		IFrequencyBasic,
		ITuningParametersDualLevelPulsing,
		IGammaThresholdMultiLevelPulsing,
		IIgnitionMode,
		IFrequencyStepMultiLevelPulsing,
		IFrequencyStep,
		IFrequencyStepGain,
		IFrequencyTuningModeVarToFixedSolo,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing,
		ISweepParametersGammaAvgMask,
		IConfigurableIgnitionMultiLevelPulsing,
		IUserReadbackFilterConfig,
		IUserCardLowScale,
		IDualPulsingParamConsolidatedState0MaxOnTime,
		ISetpointChangeMaskTime,
		IUnlockedFaultLatchState,
		ISmithChart,
		ILogging,
		IMonitor,
		IStatisticsDisplay,
		IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
		IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IFastDAQ,
		IPINEdit,
		IExtendedPINEdit,
		ILoopOperation,
		IDACSlider,
		IMotherboardOnboardADC,
		IMainBoostADC,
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
		IBoostIPEMThermistor,
		IHalfBridgeMasterSlave,
		IAuxControlThermistor,
		IRegisterEditorDualPulsing,
		IDCSectionFPGA,
		IMaskedFaultsNVSetState,
		IMaskedFaultsNV,
		IPerformanceMonitorStatistics,
		IFanOperation4,
		IFanSpeed4SingleCommand,
		IFanAirFlow,
		ILEDPanel,
		IACLine3Phase,
		IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
		IOutputPhaseCalibrationValue,
		IDCFaultLog,
		IMeasurementDelayTimeDualPulsing,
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
		#region BaseClass
		#region Ethernet/COM port
		// Writes the timeout as one unsigned 16-bit field under command 40. The value goes out
		// unscaled and unchecked, so its units and range are whatever the device accepts; a
		// rejected value only shows up in the returned result code.
		public virtual int SetAEBusTimeOut(ushort time)
		{
			AEBusCmdData data = new AEBusCmdData((byte)40);
			data.WriteUShort(time);
			return Comm.Execute(data, true);
		}
		#endregion
		#region Frequency Tuning
		/// <summary>
		/// BasicViewStandard, MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			// Sends the frequency as a single unsigned 32-bit field with no state prefix, so this
			// one method serves the standard view and both pulsing views listed above.
			AEBusCmdData data = new AEBusCmdData((byte)44);
			data.WriteUInt(freq);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard, MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			// Uses the same layout as the minimum setter but its own command number. Nothing here
			// checks that the maximum lies above the minimum, so the device's reply code is the
			// only report of an inverted pair.
			AEBusCmdData data = new AEBusCmdData((byte)45);
			data.WriteUInt(freq);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard
		/// </summary>
		public virtual int SetTuningStartFrequency(uint frequency)
		{
			// Plain form for the standard view: only the frequency is written. The state overload
			// below uses the same command number 46 and adds a state byte before the frequency.
			AEBusCmdData data = new AEBusCmdData((byte)46);
			data.WriteUInt(frequency);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetTuningStartFrequency(int state, uint freq)
		{
			// Maps the caller's FrequencyStateType onto the device's PulseParameterStatesType
			// byte. For example, a state equal to FrequencyStateType.AEPulsing_On writes the
			// AEPulsing_On byte and then the frequency. Any state that is neither Off nor On falls
			// through to AEPulsing_AllStates, so one call sets the start frequency for every pulse
			// state.
			AEBusCmdData data = new AEBusCmdData((byte)46);
			if (state == (int)FrequencyStateType.AEPulsing_Off)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_Off);
			}
			else if (state == (int)FrequencyStateType.AEPulsing_On)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_On);
			}
			else
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_AllStates);
			}
			data.WriteUInt(freq);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard
		/// </summary>
		public virtual int SetFrequencyMode(byte mode)
		{
			// Standard-view form: the mode goes out as one raw byte. The byte is passed through
			// unchanged, so the caller must supply a value the device recognizes.
			AEBusCmdData data = new AEBusCmdData((byte)48);
			data.WriteByte(mode);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetFrequencyMode(int state,byte mode)
		{
			// A state equal to FrequencyStateType Off or On adds the matching
			// PulseParameterStatesType byte ahead of the mode byte, the same mapping as the other
			// state overloads.
			AEBusCmdData data = new AEBusCmdData((byte)48);
			if (state == (int)FrequencyStateType.AEPulsing_Off)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_Off);
			}
			else if (state == (int)FrequencyStateType.AEPulsing_On)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_On);
			}
            data.WriteByte(mode);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard
		/// </summary>
		public virtual int SetRetuningThreshold(uint threshold)
		{
			// The command number here comes from DeviceCommAddr.RETUNING_THRESHOLD rather than a
			// literal, and only the 32-bit threshold follows it.
			AEBusCmdData data=new AEBusCmdData((byte)DeviceCommAddr.RETUNING_THRESHOLD);
			data.WriteUInt(threshold);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetRetuningThreshold(int state, uint threshold)
		{
			// State overload: an Off or On state writes the matching pulse-parameter byte before
			// the threshold, as in the start-frequency overload.
			AEBusCmdData data = new AEBusCmdData((byte)58);
			if (state == (int)FrequencyStateType.AEPulsing_Off)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_Off);
			}
			else if (state == (int)FrequencyStateType.AEPulsing_On)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_On);
			}
			else
			{
				data.WriteByte(3);
			}
			data.WriteUInt(threshold);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard
		/// </summary>
		public virtual int SetTuneDelay(uint time)
		{
			// Standard-view form that writes only the 32-bit delay under command 60.
			AEBusCmdData data = new AEBusCmdData((byte)60);
			data.WriteUInt(time);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetTuneDelay(int state, uint delay)
		{
			// Same state mapping as SetTuningStartFrequency: Off and On map directly, and any
			// other value selects AEPulsing_AllStates, so a single call can apply one delay to
			// both pulse states.
			AEBusCmdData data = new AEBusCmdData((byte)60);
			if (state == (int)FrequencyStateType.AEPulsing_Off)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_Off);
			}
			else if (state == (int)FrequencyStateType.AEPulsing_On)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_On);
			}
			else
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_AllStates);
			}
			data.WriteUInt(delay);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// BasicViewStandard, MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetFixedFrequency(uint frequency)
		{
			// The command number is taken from DeviceCommAddr.FREQUENCY. No state byte is written,
			// so the frequency is sent on its own.
			AEBusCmdData data=new AEBusCmdData((byte)DeviceCommAddr.FREQUENCY);
			data.WriteUInt(frequency);
			return Comm.Execute(data, true);
		}
		/// <summary>
		/// MultiLevelPulsing_LevelCommand, DualLevelPulsing_CommandConsolidated
		/// </summary>
		public virtual int SetFixedFrequency(int state, uint frequency)
		{
			// State overload on command 61: an Off or On state puts the matching pulse-parameter
			// byte in front of the frequency.
			AEBusCmdData data = new AEBusCmdData((byte)61);
			if (state == (int)FrequencyStateType.AEPulsing_Off)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_Off);
			}
			else if (state == (int)FrequencyStateType.AEPulsing_On)
			{
				data.WriteByte((byte)PulseParameterStatesType.AEPulsing_On);
			}
			data.WriteUInt(frequency);
			return Comm.Execute(data, true);
		}
		#endregion
		#region DSP/Device
		public virtual int Reset()
		{
			// Asks for confirmation first. A "No" returns ResCode_OK without sending anything, so
			// the return value alone cannot tell a declined reset from a successful one.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
			{
				return (int)ResultCode.ResCode_OK;  // user clicked "No"
			}

			// The single data byte is fixed and does not depend on any caller input.
			AEBusCmdData Data = new AEBusCmdData((byte)0x42);
			Data.WriteByte(0xAA);
			int value = Comm.Execute(Data, true);
			// OnResetting runs only after the device accepts the command, so listeners are not
			// told of a reset that failed to send.
			if (value == (int)ResultCode.ResCode_OK)
			{
				OnResetting();
			}
			return value;			
		}
	
		#endregion
		public override int Unlock()
		{
			// Unlocking goes through the base class's UnlockAdvanced. OnUnlocked is raised only
			// when that call returns ResCode_OK; any other code is passed back without
			// notification.
			int retVal = UnlockAdvanced(4);
			if (retVal == (int)ResultCode.ResCode_OK)
			{
				OnUnlocked();
			}
			return retVal;			
		}
					
		#region Serial/Ethernet Port
		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			// After the leading byte, the address, rate and interface bytes follow in that order,
			// each passed through as given.
			AEBusCmdData data = new AEBusCmdData((byte)69);
			data.WriteByte(1);
			data.WriteByte(address);
			data.WriteByte(rate);
			data.WriteByte(serialInterface);
			return Comm.Execute(data, true);
		}
		#endregion
		#region RTC
		public virtual int SetTime(RTC Time)
		{
			// The RTC fields go out one byte each, from seconds up to year. The device reads them
			// by position, so reordering these writes would shift every field.
			AEBusCmdData Data = new AEBusCmdData((byte)70);

			Data.WriteByte(Time.Seconds);
			Data.WriteByte(Time.Minutes);
			Data.WriteByte(Time.Hours);
			Data.WriteByte(Time.DayOfWeek);
			Data.WriteByte(Time.Day);
			Data.WriteByte(Time.Month);
			Data.WriteByte(Time.Year);
			
			return Comm.Execute(Data, true);
		}
		#endregion

		#region Network
		public virtual int SetIPAddress(byte[] address)
		{
			// All the network setters share command 71. The first byte, taken from
			// TCPIP_ConfigurationEnum, selects which setting the rest of the packet carries.
			// Address setters append the caller's byte array as given, so its length is the
			// caller's responsibility.
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_IpAddr);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDefaultGateway(byte[] address)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_Gateway);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetSubnetMask(byte[] address)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_Mask);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDHCPEnable(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_DHCPEnable);
			// The DHCP flag is written as a bool after the DHCPEnable selector, so true and false
			// travel in the same packet layout.
			data.WriteBool(enabled);
			return Comm.Execute(data, true);
		}

		public virtual int SetConfigMode()
		{
			// Takes no arguments and always sends the same four bytes: the config-control
			// selector, the IP-mode sub-selector, then the serial and network mode values.
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_ConfigCtrl);
			data.WriteByte((byte)TCPIP_ConfigurationCTRLEnum.AEPS_Net_ConfigIPMode);
			data.WriteByte((byte)AESerialMode.Serial);
			data.WriteByte((byte)AENetMode.Network);
			return Comm.Execute(data, true);
		}

		public virtual int SetDomainName(string name)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_DomainName);
			// The encoding and any length prefix of the domain name are left to
			// AEBusCmdData.WriteString.
			data.WriteString(name);
			return Comm.Execute(data, true);
		}

		public virtual int SetDNSIPAddress(byte[] address)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_DNSIpAddr);
			data.WriteByteArray(address);
			return Comm.Execute(data, true);
		}

		public virtual int SetDNSConfiguration(ushort config)
		{
			AEBusCmdData data = new AEBusCmdData((byte)71);
			data.WriteByte((byte)TCPIP_ConfigurationEnum.AEPS_Net_DNSConfig);
			// The DNS configuration is sent as a single 16-bit word after its selector.
			data.WriteUShort(config);
			return Comm.Execute(data, true);
		}
		#endregion

		#region Debug
		public virtual int SetDACState(byte device, byte channel, ushort value)
		{
			// Writes device, channel, then the 16-bit DAC value, all as given with no range check.
			AEBusCmdData data = new AEBusCmdData((byte)80);
			data.WriteByte(device);
			data.WriteByte(channel);
			data.WriteUShort(value);
			return Comm.Execute(data, true);
		}
		public virtual int SetFaultMasked(ushort code, bool masked)
		{
			// The mask flag is written before the fault code, the reverse of the parameter order,
			// because the packet is read by position.
			AEBusCmdData Data = new AEBusCmdData((byte)82);
			Data.WriteBool(masked);
			Data.WriteUShort(code);
			return Comm.Execute(Data, true);
		}
		/// <summary>
		/// This is used for microcontroller debugging, will lead to Fault 53090
		/// </summary>
		public virtual int SetUserCardOutputLatchData(byte data)
		{
			// Command 0x53 carries a target selector byte ahead of the data byte: 0 here for the
			// user card output latch.
			AEBusCmdData Data = new AEBusCmdData((byte)0x53);
			Data.WriteByte(0);
			Data.WriteByte(data);
			return Comm.Execute(Data, true);
		}
		/// <summary>
		/// This is used for microcontroller debugging, will lead to Fault 53090
		/// </summary>
		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			AEBusCmdData Data = new AEBusCmdData((byte)0x53);
			// Same command as the user card latch, but with selector 1 to address the LED panel
			// latch instead.
			Data.WriteByte(1);
			Data.WriteByte(data);
			return Comm.Execute(Data, true);
		}
		/// <summary>
		/// This is used for microcontroller debugging
		/// </summary>
		public virtual int ResetPerformanceMonitorStatistics()
		{
			// Debug subcommand 1 with a single zero word as its only field.
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 1;
			data.WriteUShort(0);
			return Comm.Execute(data, true);
		}
		#endregion
		#region EEPROM for Debug
		public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
		{
			// Packet order is state, a zero 32-bit word, the address, the offset, a zero index,
			// the value, and a zero valid word. Only state, address, offset and value come from
			// the caller; the rest are fixed.
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x02;
			data.WriteUShort(state);
			data.WriteUInt(0); // Address always zero
			data.WriteUInt(address);
			data.WriteUShort(offset);
			data.WriteUShort(0); // index
			data.WriteUShort(value);
			data.WriteUShort(0); // write data valid
			return Comm.Execute(data, true);
		}
		#endregion
		#region DebugDefault
		public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
		{
			// The five user-card gain/offset setters share one layout: destination word, then
			// signed gain, then signed offset. Only the subcommand differs (0x05, 0x06, 0x07, 0x08
			// and 0x0A), and that alone picks which signal is calibrated.
			AEBusCmdData Data = new AEBusCmdData((byte)0x57);
			Data.SubCommand = 0x05;
			Data.WriteUShort(destination);
			Data.WriteShort(gain);
			Data.WriteShort(offset);
			return Comm.Execute(Data, true);
		}
		public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
		{
			AEBusCmdData Data = new AEBusCmdData((byte)0x57);
			Data.SubCommand = 0x06;
			Data.WriteUShort(destination);
			Data.WriteShort(gain);
			Data.WriteShort(offset);
			return Comm.Execute(Data, true);
		}
		public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
		{
			AEBusCmdData Data = new AEBusCmdData((byte)0x57);
			Data.SubCommand = 0x07;
			Data.WriteUShort(destination);
			Data.WriteShort(gain);
			Data.WriteShort(offset);
			return Comm.Execute(Data, true);
		}
		public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
		{
			AEBusCmdData Data = new AEBusCmdData((byte)0x57);
			Data.SubCommand = 0x08;
			Data.WriteUShort(destination);
			Data.WriteShort(gain);
			Data.WriteShort(offset);
			return Comm.Execute(Data, true);
		}
		public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
		{
			AEBusCmdData Data = new AEBusCmdData((byte)0x57);
			Data.SubCommand = 0x0A;
			Data.WriteUShort(destination);
			Data.WriteShort(gain);
			Data.WriteShort(offset);
			return Comm.Execute(Data, true);
		}
		// Tune-logging actions all use subcommand 0x0B, with the first word picking the action (1
		// set mode, 2 start, 3 stop), followed by a mode word and a reserved zero word.
		public virtual int SetTuningLogMode(ushort mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x0B;
			data.WriteUShort(0x0001);    // set logging mode
			data.WriteUShort(mode);
			data.WriteUShort(0);    // reserved
			return Comm.Execute(data, true);
		}

		public virtual int StartTuneLogging(ushort mode)
		{
			// Starting takes the mode directly, so a separate SetTuningLogMode call is not needed
			// before it.
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x0B;
			data.WriteUShort(0x0002);    // start logging
			data.WriteUShort(mode);
			data.WriteUShort(0);    // reserved
			return Comm.Execute(data, true);
		}
		public virtual int StopTuneLogging()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x0B;
			data.WriteUShort(0x0003);    // stop logging
			// The stop action has no mode, so a single zero 32-bit word takes the place of the
			// mode and reserved words that the other two actions write.
			data.WriteUInt(0);
			return Comm.Execute(data, true);
		}
		#endregion
		#region Technical Fan
		public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
		{
			// The flag word is inverted: enabled writes 0 and disabled writes 1. Passing true for
			// a given selection therefore sends the selection followed by 0x0000.
			AEBusCmdData Data = new AEBusCmdData((byte)0x57); // DebugCommand
			Data.SubCommand = 0x0E;
			Data.WriteUShort(fanSelection);
			if (enabled)
			{
				Data.WriteUShort(0);
			}
			else
			{
				Data.WriteUShort(1);
			}
			return Comm.Execute(Data, true);
		}
		#endregion
		#region DebugDevice
		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			// The logging setters on subcommand 0x15 all write a log-type byte (internal or
			// communication), a parameter-type byte from LogSettingParamType, then a 32-bit value.
			// Here the value is 1 to enable and 0 to disable.
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_ENABLE_CONFIG);
			if (enabled)
			{
				data.WriteUInt(1);
			}
			else
			{
				data.WriteUInt(0);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationLoggingEnabled(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_ENABLE_CONFIG);
			if (enabled)
			{
				data.WriteUInt(1);
			}
			else
			{
				data.WriteUInt(0);
			}
			return Comm.Execute(data, true);
		}
		public virtual int ResetInternalLogDataRAM()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_EVENT_DATA_RESET);
			// The RAM and NVSRAM reset methods differ only in this value: 0 clears the RAM log
			// data, while the NVSRAM variants send 1 with the same selectors.
			data.WriteUInt(0U);
			return Comm.Execute(data, true);
		}
		public virtual int ResetCommunicationLogDataRAM()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_EVENT_DATA_RESET);
			data.WriteUInt(0U);
			return Comm.Execute(data, true);
		}
		public virtual int ResetInternalLogDataNVSRAM()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_EVENT_DATA_RESET);
			// Value 1 with the event-data-reset parameter selects the NVSRAM copy rather than RAM.
			data.WriteUInt(0x00000001U);
			return Comm.Execute(data, true);
		}
		public virtual int ResetCommunicationLogDataNVSRAM()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_EVENT_DATA_RESET);
			data.WriteUInt(0x00000001U);
			return Comm.Execute(data, true);
		}
		public virtual int RestoreInternalLoggingDefaultConfiguration()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_RESTORE_DEFAULT_CONFIG);
			// The restore-default parameter is sent with a value of 1, and no other configuration
			// data follows it.
			data.WriteUInt(1);
			return Comm.Execute(data, true);
		}
		public virtual int RestoreCommunicationLoggingDefaultConfiguration()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_RESTORE_DEFAULT_CONFIG);
			data.WriteUInt(1);
			return Comm.Execute(data, true);
		}
		public virtual int SetInternalLoggingMemoryMode(uint mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_MEMORY_MODE);
			// The memory mode is forwarded unchanged as a 32-bit value, so the meaning of each
			// mode number rests with the device. The buffer-mode setters below follow the same
			// pattern with a different parameter type.
			data.WriteUInt(mode);
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationLoggingMemoryMode(uint mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_MEMORY_MODE);
			data.WriteUInt(mode);
			return Comm.Execute(data, true);
		}
		public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_MEMORY_BUFFER_MODE);
			data.WriteUInt(mode);
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_CommunicationLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_MEMORY_BUFFER_MODE);
			data.WriteUInt(mode);
			return Comm.Execute(data, true);
		}
		public virtual int SetInternalLoggingProcessStatusMask(uint mask)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x15;
			data.WriteByte((byte)XTTypes.AEPulsing_InternalLogging);
			data.WriteByte((byte)LogSettingParamType.XLOG_PARAM_TYPE_PROC_STATUS_MASK);
			// Process-status masking is only offered for the internal log here; the mask goes out
			// as a 32-bit word unchanged.
			data.WriteUInt(mask);
			return Comm.Execute(data, true);
		}
		public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
		{
			// The command data is capped at 16 bytes. A 17-byte array returns ResCode_Error and
			// nothing is sent. commandData must not be null, since its Length is read before
			// anything else.
			if (commandData.Length > 16)
			{
				return (int)ResultCode.ResCode_Error; // number of bytes exceeded
			}
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x16;
			data.WriteByte(eventNumber);
			data.WriteBool(enabled);
			data.WriteByte(polarity);
			data.WriteByte(listControl);
			data.WriteByte(timeBase);
			data.WriteByte(preTriggerEvents);
			data.WriteByte(postTriggerEvents);
			data.WriteByte(rfLoggingMode);
			data.WriteByte(commandNumber);   
			// A length byte precedes the array, so the device knows how many bytes follow. A
			// 3-byte array writes 3 and then the three bytes, and a 16-byte array writes 16.
			data.WriteByte((byte)commandData.Length); 
			data.WriteByteArray(commandData);
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x17;
			// Subcommand 0x17 takes an interface selector byte followed by an enable byte of 1 or
			// 0. The three port methods differ only in the selector: 1 here, 2 for the flash port,
			// 4 for Ethernet.
			data.WriteByte(1);
			if (enabled)
			{
				data.WriteByte(1);
			}
			else
			{
				data.WriteByte(0);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x17;
			data.WriteByte(2);
			if (enabled)
			{
				data.WriteByte(1);
			}
			else
			{
				data.WriteByte(0);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x17;
			data.WriteByte(4);
			if (enabled)
			{
				data.WriteByte(1);
			}
			else
			{
				data.WriteByte(0);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetSweepLogFreeze(bool freeze)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x1B;
			// Sweep-log actions on subcommand 0x1B write a SweepLogDebugCommandType word and then
			// a 32-bit argument, 1 for true and 0 for false. The single-shot and trigger-mode
			// setters use the same encoding.
			data.WriteUShort((ushort)SweepLogDebugCommandType.SWEEP_LOG_DEBUG_COMMAND_FREEZE_UNFREEZE);
			if (freeze)
			{
				data.WriteUInt(1U);
			}
			else
			{
				data.WriteUInt(0U);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetSweepLogSingleShotMode(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x1B;
			data.WriteUShort((ushort)SweepLogDebugCommandType.SWEEP_LOG_DEBUG_COMMAND_SINGLE_SHOT_CONFIG);
			if (enabled)
			{
				data.WriteUInt(1U);
			}
			else
			{
				data.WriteUInt(0U);
			}
			return Comm.Execute(data, true);
		}
		public virtual int ResetSweepLog()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x1B;
			data.WriteUShort((ushort)SweepLogDebugCommandType.SWEEP_LOG_DEBUG_COMMAND_RESET_BUFFER);
			// Resetting the buffer carries no argument, so a zero 32-bit word keeps the packet the
			// same shape as the other sweep-log actions.
			data.WriteUInt(0U);
			return Comm.Execute(data, true);
		}
		public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57);
			data.SubCommand = 0x1B;
			data.WriteUShort((ushort)SweepLogDebugCommandType.SWEEP_LOG_DEBUG_COMMAND_FREQ_CHANGE_TRIG_CONFIG);
			if (enabled)
			{
				data.WriteUInt(1U);
			}
			else
			{
				data.WriteUInt(0U);
			}
			return Comm.Execute(data, true);
		}
		public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x1D;
			data.WriteUShort(destination);
			// A zero word sits between the destination and the offset; only the destination and
			// offset come from the caller.
			data.WriteUShort(0);
			data.WriteUShort(offset);
			return Comm.Execute(data, true);

		}
		public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x27;
			// Fields are FPGA selection, register offset and value, each a 16-bit word, so a
			// register is written by its offset within the selected FPGA.
			data.WriteUShort(fpgaSelection);
			data.WriteUShort(offset);
			data.WriteUShort(value);
			return Comm.Execute(data, true);
		}
		#endregion
		#region DebugMaskedFaults
		public virtual int ClearNonVolatileFaults()
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x30;
			// Only the selector word is sent and no fault code follows, so the request is not
			// limited to a single fault.
			data.WriteUShort(0x0000); // FAULTS
			return Comm.Execute(data, true);
		}
		public virtual int SetFaultState(ushort code, ushort latchState)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x31;
			data.WriteUShort(0x0000); // FAULTS
			// The fault and warning setters share subcommand 0x31 and differ only in the first
			// word, 0 for faults and 1 for warnings. The latch state is written before the code,
			// the reverse of the parameter order.
			data.WriteUShort(latchState);
			data.WriteUShort(code);
			return Comm.Execute(data, true);
		}
		public virtual int SetWarningState(ushort code, ushort latchState)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x31;
			data.WriteUShort(0x0001); // WARNINGS
			data.WriteUShort(latchState);
			data.WriteUShort(code);
			return Comm.Execute(data, true);
		}
		#endregion
		#endregion
		#region CEX
		public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
		{
			AEBusCmdData data = new AEBusCmdData((byte)0x57); // DebugCommand
			data.SubCommand = 0x32;
			// The destination word is followed by the 16-bit scale factor as given, with no
			// scaling or range check on this side.
			data.WriteUShort(destination);
			data.WriteUShort(scaleFactor);
			return Comm.Execute(data, true);
		}
		#endregion
	}
}
