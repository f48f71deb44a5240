/*
 * Builds and sends the device's set, configure and reset commands over AEBus, each method
 * returning the int result of Comm.Execute. Every method creates an AEBusCmdData with a command
 * code, writes a fixed sequence of fields, and hands the frame to Comm.Execute. Two framings
 * appear. Most commands write their subcommand as the first payload byte. The
 * ConfigurePerformanceMonitor commands instead set it through the SubCommand property and then
 * write object, operation and argument fields. Reset and Unlock additionally raise OnResetting or
 * OnUnlocked, but only when Execute returns 0. Apart from Comm, the methods share no state, and
 * none needs to be called before another.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	internal partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing,
		                                IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
		                                IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
		                                IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings,
		                                IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard,
		                                ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
		                                IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
		                                IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode,
		                                IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
		                                IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
		                                ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing,
		                                IFastIgnitionTuningStepBoundsMultiLevelPulsing,
		                                IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
		                                IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode,
		                                IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
		                                ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold,
		                                IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters,
		                                IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
		                                IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits,
		                                INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing,
		                                IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeDualPulsingFinalOutput,
		                                IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold,
		                                IArcConfiguration, IArcStatus, ICexControl,
		                                IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
		                                IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated,
		                                IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
		                                ISyncTech, IReflectionCoefficient, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4,
		                                IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase,
		                                IDCRailVoltage, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
		                                ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IUserCardADC,
		                                IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors,
		                                IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA,
		                                IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
		                                IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase,
		                                IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
		                                IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature,
		                                IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
		                                IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus,
		                                IInternalLogging, ILoggingEvent, ICommunicationLogging,
		                                ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing,
		                                ITuningLog, IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile,
		                                IEasyButton
	{
		#region Advanced Execute

		// The subcommand selector is written into the payload before the ushort window, so the
		// device reads the selector first and then the value. The ResetCumulativeArcEvents,
		// SetArcGammaDetectionMode and SetArcReflectedPowerThreshold methods below use the same
		// layout.
		public virtual int SetArcReflectionCoefficientWindow(ushort window)
		{
			var cmdData = new AEBusCmdData((byte)Command.MiscCustomerCommands);
			cmdData.WriteByte((byte)MiscCustomerCommandsSub.SetReflCoeffWindows);
			cmdData.WriteUShort(window);
			return Comm.Execute(cmdData, true);
		}

		// The reset takes no argument, but the frame keeps the selector-plus-ushort shape used by
		// the other arc setters, so a zero fills the value slot.
		public virtual int ResetCumulativeArcEvents()
		{
			var cmdData = new AEBusCmdData((byte)Command.MiscCustomerCommands);
			cmdData.WriteByte((byte)MiscCustomerCommandsSub.ResetCumulativeEvents);
			cmdData.WriteUShort(0);
			return Comm.Execute(cmdData, true);
		}

		// The mode is passed through as a raw ushort with no range check. The device alone decides
		// which values it accepts.
		public virtual int SetArcGammaDetectionMode(ushort mode)
		{
			var cmdData = new AEBusCmdData((byte)Command.MiscCustomerCommands);
			cmdData.WriteByte((byte)MiscCustomerCommandsSub.SetGammaDetectionMode);
			cmdData.WriteUShort(mode);
			return Comm.Execute(cmdData, true);
		}

		// The threshold is sent unscaled, so any conversion from display units has to happen
		// before this call.
		public virtual int SetArcReflectedPowerThreshold(ushort threshold)
		{
			var cmdData = new AEBusCmdData((byte)Command.MiscCustomerCommands);
			cmdData.WriteByte((byte)MiscCustomerCommandsSub.SetReflPowerLevel);
			cmdData.WriteUShort(threshold);
			return Comm.Execute(cmdData, true);
		}

		// Payload order is time as a uint, then mode, then the state-1 gamma ahead of the state-0
		// gamma. Swapping the last two arguments would silently exchange the two states' gammas.
		public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
		{
			var cmdData = new AEBusCmdData((byte)Command.ConfigureAutoTuneTimeOut);
			cmdData.WriteUInt(time);
			cmdData.WriteUShort(mode);
			cmdData.WriteUShort(state1Gamma);
			cmdData.WriteUShort(state0Gamma);
			return Comm.Execute(cmdData, true);
		}

		public virtual int SetWatchdogTimer(ushort timer)
		{
			// The watchdog command carries a selector byte; only the Timer selector is sent here,
			// followed by the ushort timer value.
			var InputStruct = new AEBusCmdData((byte)Command.ConfigureWatchdog);
			InputStruct.WriteByte((byte)WatchdogSub.Timer);
			InputStruct.WriteUShort(timer);
			return Comm.Execute(InputStruct, true);
		}

		public virtual int SetAEBusTimeOut(ushort time)
		{
			// This command has no selector; the timeout ushort is the entire payload.
			var InputStruct = new AEBusCmdData((byte)Command.AeBusTimeOut);
			InputStruct.WriteUShort(time);
			return Comm.Execute(InputStruct, true);
		}

		// The frequency goes out as a raw uint. It is not compared with the maximum set by
		// SetMaximumTuningFrequency; each bound is a separate command.
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			var InputStruct = new AEBusCmdData((byte)Command.SetMinimumTuningFrequency);
			InputStruct.WriteUInt(freq);
			return Comm.Execute(InputStruct, true);
		}

		// Sent independently of the minimum, so this method does not keep the two bounds in order.
		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			var InputStruct = new AEBusCmdData((byte)Command.SetMaximumTuningFrequency);
			InputStruct.WriteUInt(freq);
			return Comm.Execute(InputStruct, true);
		}

		// This overload sends only the frequency with no state selector; the overload below adds a
		// selector byte ahead of it.
		public virtual int SetTuningStartFrequency(uint frequency)
		{
			var InputStruct = new AEBusCmdData((byte)Command.TuningStartFrequency);
			InputStruct.WriteUInt(frequency);
			return Comm.Execute(InputStruct, true);
		}

		// State picks the selector: 0 gives State0, 1 gives State1, and any other value, for
		// example 2 or -1, falls through to StateBoth. Out-of-range input therefore applies the
		// frequency to both states instead of being rejected.
		public virtual int SetTuningStartFrequency(int state, uint freq)
		{
			var InputStruct = new AEBusCmdData((byte)Command.TuningStartFrequency);
			if (state == 0)				
				InputStruct.WriteByte((byte)TuningSubcommand.State0);
			else if (state == 1)
				InputStruct.WriteByte((byte)TuningSubcommand.State1);
			else
				InputStruct.WriteByte((byte)TuningSubcommand.StateBoth);
			// The frequency must follow the selector byte, because the device reads the selector
			// first.
			InputStruct.WriteUInt(freq);
			return Comm.Execute(InputStruct, true);
		}

		// The mode is a single raw byte with no state selector.
		public virtual int SetFrequencyMode(byte mode)
		{
			var InputStruct = new AEBusCmdData((byte)Command.FrequencyMode);
			InputStruct.WriteByte(mode);
			return Comm.Execute(InputStruct, true);
		}

		// State 0 writes the State0 selector and state 1 the State1 selector before the mode byte
		// is appended.
		public virtual int SetFrequencyMode(int state, byte mode)
		{
			var InputStruct = new AEBusCmdData((byte)Command.FrequencyMode);
			if (state == 0)
				InputStruct.WriteByte((byte)FrequencyModeSub.State0);
			else if (state == 1)
				InputStruct.WriteByte((byte)FrequencyModeSub.State1);
			InputStruct.WriteByte(mode);
			return Comm.Execute(InputStruct, true);
		}

		// The threshold is sent as a uint with no state selector; the overload below targets
		// individual states.
		public virtual int SetRetuningThreshold(uint threshold)
		{
			var InputStruct = new AEBusCmdData((byte)Command.RetuningThreshold);
			InputStruct.WriteUInt(threshold);
			return Comm.Execute(InputStruct, true);
		}

		// The selector follows the same pattern as SetTuningStartFrequency: 0 gives State0, 1
		// gives State1, and anything else, such as 5, gives StateBoth.
		public virtual int SetRetuningThreshold(int state, uint threshold)
		{
			var InputStruct = new AEBusCmdData((byte)Command.RetuningThreshold);

			if (state == 0)
				InputStruct.WriteByte((byte)RetuningThresholdSub.State0);
			else if (state == 1)
				InputStruct.WriteByte((byte)RetuningThresholdSub.State1);
			else
				InputStruct.WriteByte((byte)RetuningThresholdSub.StateBoth);
			// The threshold is appended after the selector, so the frame is one selector byte
			// followed by a uint.
			InputStruct.WriteUInt(threshold);
			return Comm.Execute(InputStruct, true);
		}

		// The delay goes out as a raw uint with no state selector.
		public virtual int SetTuneDelay(uint time)
		{
			var InputStruct = new AEBusCmdData((byte)Command.TuneDelay);
			InputStruct.WriteUInt(time);
			return Comm.Execute(InputStruct, true);
		}

		// State 0 and 1 choose their own selector; any other value writes StateBoth, so one call
		// with state 2 sets the delay for both states.
		public virtual int SetTuneDelay(int state, uint delay)
		{
			var InputStruct = new AEBusCmdData((byte)Command.TuneDelay);
			if (state == 0)
				InputStruct.WriteByte((byte)TuneDelaySub.State0);
			else if (state == 1)
				InputStruct.WriteByte((byte)TuneDelaySub.State1);
			else
				InputStruct.WriteByte((byte)TuneDelaySub.StateBoth);
			InputStruct.WriteUInt(delay);
			return Comm.Execute(InputStruct, true);
		}

		// The fixed frequency goes out as a uint with no state selector.
		public virtual int SetFixedFrequency(uint frequency)
		{
			var InputStruct = new AEBusCmdData((byte)Command.FixedFrequency);
			InputStruct.WriteUInt(frequency);
			return Comm.Execute(InputStruct, true);
		}

		// State 0 and 1 select State0 and State1 before the uint frequency is written.
		public virtual int SetFixedFrequency(int state, uint frequency)
		{
			var InputStruct = new AEBusCmdData((byte)Command.FixedFrequency);
			if (state == 0)
				InputStruct.WriteByte((byte)FixedFrequencySub.State0);
			else if (state == 1)
				InputStruct.WriteByte((byte)FixedFrequencySub.State1);
			InputStruct.WriteUInt(frequency);
			return Comm.Execute(InputStruct, true);
		}

		public virtual int Reset()
		{
			// A confirmation dialog guards the reset. Any answer other than Yes returns 0 at once,
			// without building or sending a frame.
			var retVal = Forms.AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None);
			if (retVal != DialogResult.Yes)
				return 0;
			var cmdData = new AEBusCmdData((byte)Command.SwReset);
			// The command's only payload is this fixed byte.
			cmdData.WriteByte(0xAA);
			var ret = Comm.Execute(cmdData, true);
			// OnResetting is raised only after Execute returns 0. A nonzero result is passed back
			// to the caller with no event.
			if (ret == 0)
				OnResetting();
			return ret;
		}

		public override int Unlock()
		{
			// Unlock always asks for the Programmer authentication level through UnlockAdvanced,
			// whatever level the caller might want.
			var ret = UnlockAdvanced((ushort)AuthenticationLevel.Programmer);
			// OnUnlocked fires only on a 0 result; any other value is returned unchanged and no
			// event is raised.
			if (ret == 0)
				OnUnlocked();
			return ret;
		}

		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			// The frame is the SerialCommunicationConfiguration selector followed by address, rate
			// and interface bytes, in that order.
			var outBytes = new AEBusCmdData((byte)Command.MiscCommand);
			outBytes.WriteByte((byte)MiscCommandSubcommand.SerialCommunicationConfiguration);
			outBytes.WriteByte(address);
			outBytes.WriteByte(rate);
			outBytes.WriteByte(serialInterface);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
		{
			// Seven single bytes go out from least to most significant unit: seconds, minutes,
			// hours, day of week, day, month, year. The year is therefore carried in one byte.
			var outBytes = new AEBusCmdData((byte)Command.SetRtcTime);
			outBytes.WriteByte(Time.Seconds);
			outBytes.WriteByte(Time.Minutes);
			outBytes.WriteByte(Time.Hours);
			outBytes.WriteByte(Time.DayOfWeek);
			outBytes.WriteByte(Time.Day);
			outBytes.WriteByte(Time.Month);
			outBytes.WriteByte(Time.Year);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetIPAddress(byte[] address)
		{
			// The address array is written exactly as given, with no length check. The caller must
			// supply the byte count the device expects for an IP address.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.IpAddress);
			outBytes.WriteByteArray(address);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetDefaultGateway(byte[] address)
		{
			// The gateway uses the same ConfigureEthernetIp framing as SetIPAddress, a selector
			// byte then the raw address bytes, and is likewise not length-checked.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.DefaultGateway);
			outBytes.WriteByteArray(address);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetSubnetMask(byte[] address)
		{
			// The mask bytes follow the SubnetMask selector unchanged, so mask validity is left to
			// the caller.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.SubnetMask);
			outBytes.WriteByteArray(address);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetDHCPEnable(bool enabled)
		{
			// The flag is written with WriteBool after the DhcpEnable selector.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.DhcpEnable);
			outBytes.WriteBool(enabled);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetConfigMode()
		{
			// This method takes no arguments, so every call sends the same three fixed bytes after
			// the IpAddressAssignmentMode selector.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.IpAddressAssignmentMode);
			outBytes.WriteByte(5);
			outBytes.WriteByte(1);
			outBytes.WriteByte(0);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetDomainName(string name)
		{
			// The byte encoding of the name is whatever AEBusCmdData.WriteString produces. No
			// length limit is applied here.
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			OutputStruct.WriteByte((byte)ConfigureEthernetIpSub.SetDomainName);
			OutputStruct.WriteString(name);

			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetDNSIPAddress(byte[] address)
		{
			// The DNS server address is written raw after its selector, like the other address
			// setters in this group.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.SetDnsIpAddress);
			outBytes.WriteByteArray(address);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetDNSConfiguration(ushort config)
		{
			// The DNS configuration is a single ushort passed through as given.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureEthernetIp);
			outBytes.WriteByte((byte)ConfigureEthernetIpSub.ConfigureDns);
			outBytes.WriteUShort(config);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetDACState(byte device, byte channel, ushort value)
		{
			// Device, channel and value are written in that order with no range checks, so a wrong
			// device or channel number goes straight to the hardware.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureDAC);
			outBytes.WriteByte(device);
			outBytes.WriteByte(channel);
			outBytes.WriteUShort(value);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetFaultMasked(ushort code, bool masked)
		{
			// The masked flag is written before the fault code, the reverse of the parameter
			// order. Reordering these two writes would change the frame the device parses.
			var outBytes = new AEBusCmdData((byte)Command.MaskGeneratorFault);
			outBytes.WriteBool(masked);
			outBytes.WriteUShort(code);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetUserCardOutputLatchData(byte data)
		{
			// The user card latch and the LED panel latch share ConfigureOutputLatch; only the
			// selector byte written here tells them apart.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureOutputLatch);
			outBytes.WriteByte((byte)ConfigureOutputLatchSubcommand.User);
			outBytes.WriteByte(data);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			// This sends the same frame shape as SetUserCardOutputLatchData, with the LedPanel
			// selector in place of User.
			var outBytes = new AEBusCmdData((byte)Command.ConfigureOutputLatch);
			outBytes.WriteByte((byte)ConfigureOutputLatchSubcommand.LedPanel);
			outBytes.WriteByte(data);
			return Comm.Execute(outBytes, true);
		}

		public virtual int ResetPerformanceMonitorStatistics()
		{
			// This is the first of the ConfigurePerformanceMonitor commands. The subcommand is set
			// through the SubCommand property, not written into the payload.
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.ResetStatistics;
			// The reset takes no argument, so a zero ushort fills the argument field.
			OutputStruct.WriteUShort((ushort)0x00);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.SetFaultData;
			// The layout is state, a zero uint, address, offset, a zero ushort, value, and a
			// closing zero ushort. The zero fields hold their positions so the device finds
			// address, offset and value where it expects them.
			OutputStruct.WriteUShort(state);
			OutputStruct.WriteUInt(0x00000000);
			OutputStruct.WriteUInt(address);
			OutputStruct.WriteUShort(offset);
			OutputStruct.WriteUShort(0x0000);
			OutputStruct.WriteUShort(value);
			OutputStruct.WriteUShort(0x0000);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
		{
			// Destination is a ushort, while gain and offset are signed shorts, so negative
			// offsets are allowed. The five gain-offset setters differ only in the SubCommand
			// value.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.ConfigureUserCardAdc;
			outBytes.WriteUShort(destination);
			outBytes.WriteShort(gain);
			outBytes.WriteShort(offset);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
		{
			// The frame has the same destination, gain, offset shape as the setpoint input, under
			// the ConfigureForwardPower subcommand.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.ConfigureForwardPower;
			outBytes.WriteUShort(destination);
			outBytes.WriteShort(gain);
			outBytes.WriteShort(offset);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
		{
			// The frame has the same shape under the ConfigureReflectedPower subcommand.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.ConfigureReflectedPower;
			outBytes.WriteUShort(destination);
			outBytes.WriteShort(gain);
			outBytes.WriteShort(offset);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
		{
			// The frame has the same shape under the ConfigureDeliveredPower subcommand.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.ConfigureDeliveredPower;
			outBytes.WriteUShort(destination);
			outBytes.WriteShort(gain);
			outBytes.WriteShort(offset);
			return Comm.Execute(outBytes, true);
		}
		public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
		{
			// The frame has the same shape under the ConfigureUserCardDcBias subcommand.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.ConfigureUserCardDcBias;
			outBytes.WriteUShort(destination);
			outBytes.WriteShort(gain);
			outBytes.WriteShort(offset);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetTuningLogMode(ushort mode)
		{
			// The tuning-log frame is three ushorts: an operation selector, the mode, and a zero.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.TuningLog;
			outBytes.WriteUShort((ushort)TuningLogSubcommand.TuningLogMode);
			outBytes.WriteUShort(mode);
			outBytes.WriteUShort(0x0000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int StartTuneLogging(ushort mode)
		{
			// Start uses the same three-ushort frame as SetTuningLogMode, with the Start selector
			// and the caller's mode.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.TuningLog;
			outBytes.WriteUShort((ushort)TuningLogSubcommand.Start);
			outBytes.WriteUShort(mode);
			outBytes.WriteUShort(0x0000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int StopTuneLogging()
		{
			// Stop has no mode. Where StartTuneLogging writes a mode word and a zero word, this
			// writes a single zero uint.
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.TuningLog;
			outBytes.WriteUShort((ushort)TuningLogSubcommand.Stop);
			outBytes.WriteUInt((uint)0x00000000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.FanControl;
			// The fan selection comes first, then the on/off word.
			outBytes.WriteUShort(fanSelection);
			// The polarity is inverted on the wire: enabled sends 0 and disabled sends 1. The bool
			// cannot be passed straight through as a number.
			if (enabled)
				outBytes.WriteUShort((ushort)0x0000);
			else
				outBytes.WriteUShort((ushort)0x0001);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;
			
			// Internal-logging frames are an object byte, an operation byte, and a uint argument.
			// Enabled sends 1 and disabled sends 0.
			outBytes.WriteByte((byte)InternalLoggingObject.InternalLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.Enable);
			if (enabled)
				outBytes.WriteUInt((uint)0x00000001);
			else
				outBytes.WriteUInt((uint)0x00000000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetCommunicationLoggingEnabled(bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			// This frame is identical to SetInternalLoggingEnabled except for the CommunicationLog
			// object byte.
			outBytes.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.Enable);
			if (enabled)
				outBytes.WriteUInt((uint)0x00000001);
			else
				outBytes.WriteUInt((uint)0x00000000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int ResetInternalLogDataRAM()
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;
			
			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.Reset);
			// The RAM and NVSRAM reset methods use the same Reset operation. The only difference
			// is this trailing argument: 0 here, 1 in the NVSRAM variants.
			OutputStruct.WriteUInt((uint)0x00000000);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int ResetCommunicationLogDataRAM()
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			outBytes.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.Reset);
			// A trailing 0 selects the RAM reset for the communication log.
			outBytes.WriteUInt((uint)0x00000000);
			return Comm.Execute(outBytes, true);
		}

		public virtual int ResetInternalLogDataNVSRAM()
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.Reset);
			// A trailing 1 selects the NVSRAM reset for the internal log.
			OutputStruct.WriteUInt((uint)0x00000001);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int ResetCommunicationLogDataNVSRAM()
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			outBytes.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.Reset);
			// A trailing 1 selects the NVSRAM reset for the communication log.
			outBytes.WriteUInt((uint)0x00000001);
			return Comm.Execute(outBytes, true);
		}

		public virtual int RestoreInternalLoggingDefaultConfiguration()
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.RestoreDefaults);
			// RestoreDefaults also sends a fixed argument of 1; the caller chooses only which log
			// object is restored.
			OutputStruct.WriteUInt((uint)0x00000001);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int RestoreCommunicationLoggingDefaultConfiguration()
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.RestoreDefaults);
			// This is the same RestoreDefaults frame, aimed at the communication log.
			OutputStruct.WriteUInt((uint)0x00000001);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetInternalLoggingMemoryMode(uint mode)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			outBytes.WriteByte((byte)InternalLoggingObject.InternalLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.OperatingMemoryMode);
			// The memory mode is passed through as a raw uint under the OperatingMemoryMode
			// operation.
			outBytes.WriteUInt(mode);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetCommunicationLoggingMemoryMode(uint mode)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			outBytes.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.OperatingMemoryMode);
			// This is the same memory-mode frame, for the communication log object.
			outBytes.WriteUInt(mode);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.OperatingBufferMode);
			// The buffer mode uses the OperatingBufferMode operation and is otherwise framed like
			// the memory-mode setters.
			OutputStruct.WriteUInt(mode);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			outBytes.WriteByte((byte)InternalLoggingObject.CommunicationLog);
			outBytes.WriteByte((byte)InternalLoggingSubcommands.OperatingBufferMode);
			// This is the same buffer-mode frame, for the communication log.
			outBytes.WriteUInt(mode);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetInternalLoggingProcessStatusMask(uint mask)
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.ProcessStatusMask);
			// The mask is sent as one uint with no bit checks, so every bit the caller sets
			// reaches the device.
			OutputStruct.WriteUInt(mask);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetInternalLoggingCaptureMode(uint mode)
		{
			var OutputStruct = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			OutputStruct.SubCommand = (byte)ConfigurePerformanceMonitorSub.InternalLogging;

			OutputStruct.WriteByte((byte)InternalLoggingObject.InternalLog);
			// The capture mode is sent under the EventLoggingMode operation.
			OutputStruct.WriteByte((byte)InternalLoggingSubcommands.EventLoggingMode);
			OutputStruct.WriteUInt(mode);
			return Comm.Execute(OutputStruct, true);
		}

		public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
		{
			// Command data longer than 16 bytes is rejected with -1 before any frame is built. A
			// null array throws here when Length is read.
			if (commandData.Length > 16)
				return -1;
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			// The subcommand is set from this literal instead of a ConfigurePerformanceMonitorSub
			// member.
			outBytes.SubCommand = 22;
			outBytes.WriteByte(eventNumber);
			outBytes.WriteBool(enabled);
			outBytes.WriteByte(polarity);
			outBytes.WriteByte(listControl);
			outBytes.WriteByte(timeBase);
			outBytes.WriteByte(preTriggerEvents);
			outBytes.WriteByte(postTriggerEvents);
			outBytes.WriteByte(rfLoggingMode);
			outBytes.WriteByte(commandNumber);
			// The length byte comes before the data. The 16-byte cap above guarantees the count
			// fits in a byte.
			outBytes.WriteByte((byte)commandData.Length);
			outBytes.WriteByteArray(commandData);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.CommunicationInterface;
			// Communication-interface frames are an object byte followed by 1 for enabled or 0 for
			// disabled.
			outBytes.WriteByte((byte)CommunicationInterfaceObject.ColdfireHostPort);
			if (enabled)
				outBytes.WriteByte((byte)1);
			else
				outBytes.WriteByte((byte)0);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.CommunicationInterface;
			// This is the same enable frame, with the ColdfireFlashPort object.
			outBytes.WriteByte((byte)CommunicationInterfaceObject.ColdfireFlashPort);
			if (enabled)
				outBytes.WriteByte((byte)1);
			else
				outBytes.WriteByte((byte)0);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.CommunicationInterface;
			// This is the same enable frame, with the EthernetPort object.
			outBytes.WriteByte((byte)CommunicationInterfaceObject.EthernetPort);
			if (enabled)
				outBytes.WriteByte((byte)1);
			else
				outBytes.WriteByte((byte)0);
			return Comm.Execute(outBytes, true);
		}

		public virtual int SetSweepLogFreeze(bool freeze)
		{
			var outBytes = new AEBusCmdData((byte)Command.ConfigurePerformanceMonitor);
			outBytes.SubCommand = (byte)ConfigurePerformanceMonitorSub.SweepLog;
			// The sweep-log frame is a ushort operation selector followed by a uint flag, 1 to
			// freeze and 0 to release.
			outBytes.WriteUShort((ushort)SweepLogSubcommand.Freeze);
			if (freeze)
				outBytes.WriteUInt((uint)0x00000001);
			else
				outBytes.WriteUInt((uint)0x00000000);
			return Comm.Execute(outBytes, true);
		}
		#endregion
	}
}
