/*
 * These methods turn setting changes into AEBus command frames for one device model and send each
 * frame with Comm.Execute(cmd, true), returning its integer result unchanged. Each one builds a
 * new AEBusCmdData from a command code and writes payload fields in a fixed order, and that order
 * is the wire layout. Many methods share one command code: ARC_MANAGEMENT_COMMAND,
 * NET_CONFIG_COMMAND and SET_MEMORY_VALUE_COMMAND are each reused, and the methods are told apart
 * only by a leading selector byte, a SubCommand value, or both. Reset and Unlock also raise
 * OnResetting and OnUnlocked, but only when the device result is 0. The methods keep no state of
 * their own between calls.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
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
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Tools;

namespace VFP.Devices
{
	internal partial class Device_7436018_A00 : AEDevice, IMLPMainControlGroup, IMLPStateCount, IPowerOnOff, IControlMode, IRegulationModeMLP, ISetpointMLP, IPowerReadoutMLP, IFrequencyReadoutMLP, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IMLPDevice, IFrequencyBasicMLP, ITuningParametersMLP, ITuningStartModeMLP, IFrequencySkipMLP, IFrequencyTuningMaskTimeMultiLevelPulsing, IModelBasedMLPDirection, IModelBasedMLP, IModelBasedMultiLevelPulsingAE, IPulsingParametersMLP, IPulseMeasurementDelaysMLP, IMeasuredPulseStateDurationControl, IPowerEdgeRampingMLP, IFrequencyEdgeRampingMLP, IPowerLimitsCorrectionCoeff, IPowerLimits, IPowerLimitsMinusExternal, ISetPointRampingMultiLevelPulsing, IArcStatus, ISerialPort, INetwork, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IWatchdog, IIMDControl, IPINReadOnly, IExtendedPINReadOnly, ITemporaryPINEdit, IPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32BitMLP, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IEEPROMDigitalSignature, IEEPROM, IMLPLogging, ILogging, ISmithChartMLP, IStatisticsDisplay, IMonitorMLP, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, IFastDAQThresholdStateTriggersDebug, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IFastDAQThresholdStateTriggers, IResetStatistics, IConfigFile
	{
		#region Arc Management and Timers

		// Selector byte 3 under ARC_MANAGEMENT_COMMAND picks this setting, and a 16-bit value
		// follows it. The arc setters below use selectors 3 through 11 with this same shape and
		// differ only in the selector byte, so two setters given the same selector would send
		// identical frames.
		public virtual int SetArcNumberOfAttempts(ushort attempts)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(3);
			cmd.WriteUShort(attempts);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(4);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcExternalInputMode(ushort mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(5);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcRFPowerLatchState(ushort state)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(6);
			cmd.WriteUShort(state);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcOutputSignalControl(ushort mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(7);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectionCoefficientWindow(ushort window)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(8);
			cmd.WriteUShort(window);

			return Comm.Execute(cmd, true);
		}

		// This method takes no argument, but it still writes a zero 16-bit value after selector 9,
		// so the frame is the same length as the other arc frames.
		public virtual int ResetCumulativeArcEvents()
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(9);
			cmd.WriteUShort(0);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcGammaDetectionMode(ushort mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(10);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectedPowerThreshold(ushort threshold)
		{
			var cmd = new AEBusCmdData(CoreCommands.ARC_MANAGEMENT_COMMAND);
			cmd.WriteByte(11);
			cmd.WriteUShort(threshold);

			return Comm.Execute(cmd, true);
		}

		// The watchdog frame has its own command code and starts with selector 0, followed by the
		// 16-bit timer value as passed.
		public virtual int SetWatchdogTimer(ushort timer)
		{
			var cmd = new AEBusCmdData(CoreCommands.WATCHDOG_TIMER_COMMAND);
			cmd.WriteByte(0);
			cmd.WriteUShort(timer);

			return Comm.Execute(cmd, true);
		}

		// This frame has no selector byte, and its whole payload is the 16-bit timeout.
		public virtual int SetAEBusTimeOut(ushort time)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_AEBUS_TIMEOUT_COMMAND);
			cmd.WriteUShort(time);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IFrequencyTuningMaskTimeMultiLevelPulsing Members

		// This is the multi-level pulsing frequency layout: a 16-bit state index, a zero 16-bit
		// pad, then a 32-bit frequency. In an unchecked context the ushort cast wraps the state,
		// so state 65537 is sent as 1 and state -1 is sent as 65535, and nothing here rejects
		// either value.
		public virtual int SetMinimumTuningFrequency(int state, uint freq)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MINIMUM_FREQUENCY_COMMAND);
			cmd.WriteUShort((ushort) state);
			cmd.WriteUShort(0);
			cmd.WriteUInt(freq);

			return Comm.Execute(cmd, true);
		}

		// This frame has the same state, pad and frequency layout as the minimum setter and
		// differs only in its command code.
		public virtual int SetMaximumTuningFrequency(int state, uint freq)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MAXIMUM_FREQUENCY_COMMAND);
			cmd.WriteUShort((ushort) state);
			cmd.WriteUShort(0);
			cmd.WriteUInt(freq);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IModelBasedMLPDirection Members

		// The start frequency uses the same state, zero pad and 32-bit frequency layout as the
		// tuning range setters.
		public virtual int SetTuningStartFrequency(int state, uint freq)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_TUNING_START_FREQUENCY_COMMAND);
			cmd.WriteUShort((ushort) state);
			cmd.WriteUShort(0);
			cmd.WriteUInt(freq);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IModelBasedMultiLevelPulsingAE Members

		// The command code here is the raw number 48 rather than a CoreCommands constant. The byte
		// mode is widened to 16 bits, so the frame is three 16-bit fields: state, a zero pad, then
		// the mode.
		public virtual int SetFrequencyMode(int state, byte mode)
		{
			var cmd = new AEBusCmdData(48);
			cmd.WriteUShort((ushort) state);
			cmd.WriteUShort(0);
			cmd.WriteUShort(mode);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IFrequencySkipMLP Members

		/// <summary>
		///     Goes to fixed frequency mode with the specified frequency
		/// </summary>
		/// <param name="state"></param>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int SetFixedFrequency(int state, uint frequency)
		{
			// This frame has the same state, pad and 32-bit frequency layout as the tuning
			// frequency setters and differs only in its command code.
			var cmd = new AEBusCmdData(CoreCommands.FIXED_FREQUENCY_COMMAND);
			cmd.WriteUShort((ushort) state);
			cmd.WriteUShort(0);
			cmd.WriteUInt(frequency);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region Technical forms related methods

		// Nothing is sent until the message box is answered. Any answer other than Yes returns 0,
		// the same value a successful reset returns, so callers cannot tell a declined reset from
		// an accepted one.
		public virtual int Reset()
		{
			DialogResult result = AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None);

			if (result != DialogResult.Yes)
			{
				return 0;
			}

			var cmd = new AEBusCmdData(CoreCommands.RESET_COMMAND);
			// The reset frame carries the single fixed byte 0xAA and no other payload.
			cmd.WriteByte(0xAA);
			int error = Comm.Execute(cmd, true);

			// OnResetting runs only after the command returned 0. This means listeners are not
			// told of a reset the device did not accept.
			if (error == 0)
			{
				OnResetting();
			}

			return error;
		}

		#endregion

		#region IPINEdit Members

		public override int Unlock()
		{
			// The work is delegated to UnlockAdvanced with the argument 4. Its result is returned
			// as is, and OnUnlocked runs only when that result is 0.
			int retVal = UnlockAdvanced(4);

			if (retVal == 0)
			{
				OnUnlocked();
			}

			return retVal;
		}

		#endregion

		#region Serial Port, Clock and Network

		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			// The payload is four single bytes: the fixed selector 0x01, then address, rate and
			// interface, in that order.
			var cmd = new AEBusCmdData(CoreCommands.SERIAL_PORTS_COMMAND);
			cmd.WriteByte(0x01);
			cmd.WriteByte(address);
			cmd.WriteByte(rate);
			cmd.WriteByte(serialInterface);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
		{
			// The clock fields are written one byte each, in the order seconds, minutes, hours,
			// day of week, day, month, year. Reordering these writes would change which field the
			// device reads at each position.
			var cmd = new AEBusCmdData(CoreCommands.TIME_COMMAND);
			cmd.WriteByte(Time.Seconds);
			cmd.WriteByte(Time.Minutes);
			cmd.WriteByte(Time.Hours);
			cmd.WriteByte(Time.DayOfWeek);
			cmd.WriteByte(Time.Day);
			cmd.WriteByte(Time.Month);
			cmd.WriteByte(Time.Year);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetIPAddress(byte[] address)
		{
			// NET_CONFIG selector 0 is followed by the address bytes exactly as given. This method
			// does no length check, so the caller decides how many bytes go out.
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			cmd.WriteByte(0);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDefaultGateway(byte[] address)
		{
			// This frame has the same layout as SetIPAddress, with selector 1 in place of selector
			// 0.
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			cmd.WriteByte(1);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetSubnetMask(byte[] address)
		{
			// This frame has the same layout as SetIPAddress, with selector 0x02.
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			cmd.WriteByte(0x02);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDHCPEnable(bool enabled)
		{
			// Selector 0x05 is followed by a single boolean written through WriteBool.
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			cmd.WriteByte(0x05);
			cmd.WriteBool(enabled);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetConfigMode()
		{
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);

			// This method takes no arguments and sends the fixed four bytes 56, 5, 1, 0. The first
			// byte sits where the other NET_CONFIG setters put their selector.
			cmd.WriteByte(56);
			cmd.WriteByte(5);
			cmd.WriteByte(1);
			cmd.WriteByte(0);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDomainName(string name)
		{
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);

			// Selector 0xC8 is followed by the name. Its encoding and any length framing come from
			// WriteString.
			cmd.WriteByte(0xC8);
			cmd.WriteString(name);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDNSIPAddress(byte[] address)
		{
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			// This frame has the same layout as SetIPAddress, with selector 0xCA.
			cmd.WriteByte(0xCA);
			cmd.WriteByteArray(address);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetDNSConfiguration(ushort config)
		{
			var cmd = new AEBusCmdData(CoreCommands.NET_CONFIG_COMMAND);
			// Selector 0xCB is followed by the 16-bit configuration value.
			cmd.WriteByte(0xCB);
			cmd.WriteUShort(config);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region DAC, Faults and Memory Values

		public virtual int SetDACState(byte device, byte channel, ushort value)
		{
			// The DAC frame is device and channel as single bytes, then the 16-bit value.
			var cmd = new AEBusCmdData(CoreCommands.SET_DAC_STATE_COMMAND);
			cmd.WriteByte(device);
			cmd.WriteByte(channel);
			cmd.WriteUShort(value);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetFaultMasked(ushort code, bool masked)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_FAULT_TEMPORARY_MASK_COMMAND);
			// The masked flag is written before the fault code, which is the reverse of the
			// parameter order. Swapping these two writes would shift every field the device reads.
			cmd.WriteBool(masked);
			cmd.WriteUShort(code);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardOutputLatchData(byte data)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_EXTRA_DATA_CONFIGURATION_COMMAND);
			// Selector 0 under SET_EXTRA_DATA_CONFIGURATION_COMMAND is followed by one data byte.
			// SetLEDPanelOutputLatchState sends the same shape with selector 1.
			cmd.WriteByte(0);
			cmd.WriteByte(data);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_EXTRA_DATA_CONFIGURATION_COMMAND);
			cmd.WriteByte(1);
			cmd.WriteByte(data);

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetPerformanceMonitorStatistics()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// For SET_MEMORY_VALUE_COMMAND the selector goes in the SubCommand property rather
			// than in a payload byte. Subcommand 1 carries only a zero 16-bit value.
			cmd.SubCommand = 1;
			cmd.WriteUShort(0);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetMemoryAddressValue(uint address, ushort offset, uint value)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// The subcommand 2 layout is: 16-bit state, 32-bit zero, 32-bit address, 16-bit
			// offset, 16-bit zero, 32-bit value. This overload writes state 0, so it sends exactly
			// the frame that the four-argument overload sends for state 0.
			cmd.SubCommand = 2;

			cmd.WriteUShort(0);
			cmd.WriteUInt(0);

			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			cmd.WriteUInt(value);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, uint value)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// This overload uses the same layout as the one above, with the caller's state in the
			// first field.
			cmd.SubCommand = 2;

			cmd.WriteUShort(state);
			cmd.WriteUInt(0);

			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			cmd.WriteUInt(value);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommands 5, 6, 7, 8 and 10 share one layout: a 16-bit destination, then a signed
			// 16-bit gain and a signed 16-bit offset. Only the SubCommand value picks which input
			// is adjusted.
			cmd.SubCommand = 5;

			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 6;

			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 7;

			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 8;

			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 10;

			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);

			return Comm.Execute(cmd, true);
		}
        #endregion

        #region Fan

        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
		{
			// Subcommand 14 writes the fan selection and then a flag whose value on the wire is
			// the inverse of the argument. Enabling sends 0 and disabling sends 1.
			var command = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);

			command.SubCommand = 14;
			command.WriteUShort(fanSelection);

			if (enabled)
			{
				command.WriteUShort(0);
			}
			else
			{
				command.WriteUShort(1);
			}

			int retVal = Comm.Execute(command, true);

			return retVal;
		}

		#endregion

		#region ILogging Members

		#region Internal Logging methods (EEPROM and Debug data logging)

		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);

			// Subcommand 21 uses two selector bytes and then a 32-bit value. The first byte is 0
			// in the Internal methods and 1 in the Communication methods, as the names pair them.
			// The second byte picks the action: 0 enable, 1 reset, 2 restore defaults, 3 memory
			// mode, 4 buffer mode, 5 process status mask.
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(0);

			if (enabled)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int SetCommunicationLoggingEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// This frame is the same enable frame as above, with log byte 1 in place of 0.
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(0);

			if (enabled)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetInternalLogDataRAM()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Under action byte 1, the RAM and NVSRAM resets differ only in the 32-bit value. RAM
			// sends 0 and NVSRAM sends 1.
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(1);
			cmd.WriteUInt(0x00000000);

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetCommunicationLogDataRAM()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(1);
			cmd.WriteUInt(0x00000000);

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetInternalLogDataNVSRAM()
		{
			// This is action byte 1 with value 1, which the RAM reset above distinguishes by
			// sending 0 instead.
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(1);
			cmd.WriteUInt(0x00000001);

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetCommunicationLogDataNVSRAM()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(1);
			cmd.WriteUInt(0x00000001);

			return Comm.Execute(cmd, true);
		}

		public virtual int RestoreInternalLoggingDefaultConfiguration()
		{
			// The restore action always sends the fixed value 1. It has no argument to vary it.
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(2);
			cmd.WriteUInt(0x00000001);

			return Comm.Execute(cmd, true);
		}

		public virtual int RestoreCommunicationLoggingDefaultConfiguration()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(2);
			cmd.WriteUInt(0x00000001);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetInternalLoggingMemoryMode(uint mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Action 3 passes the caller's 32-bit mode through unchanged. No range check is made
			// here.
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(3);
			cmd.WriteUInt(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetCommunicationLoggingMemoryMode(uint mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(3);
			cmd.WriteUInt(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Action 4 carries the buffer mode. It has the same shape as the memory mode setter.
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(4);
			cmd.WriteUInt(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 21;
			cmd.WriteByte(1);
			cmd.WriteByte(4);
			cmd.WriteUInt(mode);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetInternalLoggingProcessStatusMask(uint mask)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Action 5 appears only with log byte 0. No method here sends a process status mask
			// for the communication log.
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(5);
			cmd.WriteUInt(mask);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
		{
			// Command data longer than 16 bytes is rejected with -1 before any frame is built. A
			// null array would throw at Length instead of returning a code.
			if (commandData.Length > 16)
			{
				return -1;
			}
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 22 is nine single-byte fields in parameter order. After them come a
			// length byte and the command data itself. Because the data is capped at 16 bytes, the
			// byte cast on the length cannot wrap.
			cmd.SubCommand = 22;
			cmd.WriteByte(eventNumber);
			cmd.WriteBool(enabled);
			cmd.WriteByte(polarity);
			cmd.WriteByte(listControl);
			cmd.WriteByte(timeBase);
			cmd.WriteByte(preTriggerEvents);
			cmd.WriteByte(postTriggerEvents);
			cmd.WriteByte(rfLoggingMode);
			cmd.WriteByte(commandNumber);
			cmd.WriteByte((byte) commandData.Length);
			cmd.WriteByteArray(commandData);

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region Communication Logging methods

		public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 23 writes an interface byte and then a 1 or 0 flag. The interface byte is
			// 1, 2 or 4 across the three methods, so each frame switches exactly one interface.
			cmd.SubCommand = 23;
			cmd.WriteByte(1);
			if (enabled)
			{
				cmd.WriteByte(1);
			}
			else
			{
				cmd.WriteByte(0);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 23;
			// This frame has the same layout as the host port method, with interface byte 2.
			cmd.WriteByte(2);
			if (enabled)
			{
				cmd.WriteByte(1);
			}
			else
			{
				cmd.WriteByte(0);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 23;
			// This frame has the same layout as the host port method, with interface byte 4.
			cmd.WriteByte(4);
			if (enabled)
			{
				cmd.WriteByte(1);
			}
			else
			{
				cmd.WriteByte(0);
			}

			return Comm.Execute(cmd, true);
		}

		#endregion

		#region Sweep Log

		public virtual int SetRFDriveStatus(ushort RFDriveStatus)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 25 carries the 16-bit drive status exactly as passed.
			cmd.SubCommand = 25;
			cmd.WriteUShort(RFDriveStatus);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetSweepLogFreeze(bool freeze)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 27 takes a 16-bit selector and then a 32-bit 0 or 1. The selectors are 0
			// freeze, 1 single shot, 2 reset, 3 frequency change trigger and 4 PSync trigger.
			cmd.SubCommand = 27;
			cmd.WriteUShort(0);
			if (freeze)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int SetSweepLogSingleShotMode(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// This frame has the same shape as freeze, with selector 1.
			cmd.SubCommand = 27;
			cmd.WriteUShort(1);
			if (enabled)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int ResetSweepLog()
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Reset is selector 2 with a fixed value of 0.
			cmd.SubCommand = 27;
			cmd.WriteUShort(2);
			cmd.WriteUInt(0x00000000);

			return Comm.Execute(cmd, true);
		}

		public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// This frame has the same shape as freeze, with selector 3.
			cmd.SubCommand = 27;
			cmd.WriteUShort(3);
			if (enabled)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// This frame has the same shape as freeze, with selector 4.
			cmd.SubCommand = 27;
			cmd.WriteUShort(4);
			if (enabled)
			{
				cmd.WriteUInt(0x00000001);
			}
			else
			{
				cmd.WriteUInt(0x00000000);
			}

			return Comm.Execute(cmd, true);
		}

		#endregion

		#endregion

		#region ITechnical CEX Members

		public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 29 writes the destination, a zero 16-bit pad, and then the offset.
			cmd.SubCommand = 29;
			cmd.WriteUShort(destination);
			cmd.WriteUShort(0);
			cmd.WriteUShort(offset);

			return Comm.Execute(cmd, true);
		}

        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
            // The destination is written as passed. SetRFBiasDAC2CalValues also uses subcommand 30
            // and differs only in the destination it writes. Calling this method with destination
            // 3 produces the same frame as SetRFBiasDAC2CalValues(1, min, max).
            cmd.SubCommand = 30;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
        
            return Comm.Execute(cmd, true);

        }

        /// <summary>
        /// This method will write the calibration data to the 2nd RF Bias DAC.
        /// </summary>
        /// <param name="Destination">0 equals drive, 1 equals secondary</param>
        /// <param name="MinFrequency"></param>
        /// <param name="MaxFrequency"></param>
        /// <returns></returns>
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
            cmd.SubCommand = 30;
            // Destination 0 is sent as 2, and every other value is sent as 3. For example, a
            // destination of 7 also goes out as 3, so no caller value can reach destinations 0 or
            // 1 through this method.
            switch (Destination)
            {
                case 0:     // drive
                    cmd.WriteUShort(2);
                    break;
                default:    // secondary
                    cmd.WriteUShort(3);
                    break;
            }
            
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);

            return Comm.Execute(cmd, true);
        }

        #endregion
        #region IThermistorDCRFColdplateHeatedAmbient

        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			// Subcommand 32 writes the destination, the thermistor index, and then a signed 16-bit
			// correction.
			cmd.SubCommand = 32;
			cmd.WriteUShort(Destination);
			cmd.WriteUShort(Thermistor);
			cmd.WriteShort(ResistanceCorrection);

			return Comm.Execute(cmd, true);
		}

		/// <summary>
		///     set the offset value to be added to the sampled temperature
		/// </summary>
		/// <param name="Destination"></param>
		/// <param name="ThermistorDeltaTemperature">offset in degrees C</param>
		/// <returns></returns>
		public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
		{
			var cmd = new AEBusCmdData(CoreCommands.SET_MEMORY_VALUE_COMMAND);
			cmd.SubCommand = 33;
			cmd.WriteUShort(Destination);

			// The divide by 2^8 and multiply by 2^16 together scale by 256. For example, 1.5 gives
			// 1.5 / 256 * 65536 = 384.
			ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);
			ThermistorDeltaTemperature *= (float)Math.Pow(2, 16); //scale to 2^16 for firmware fixed point

			// Convert.ToInt32 rounds to the nearest integer, and an exact half goes to the even
			// neighbour. Values above about 8,388,608 degrees overflow Int32 and throw
			// OverflowException, which this method does not catch.
			cmd.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));

			return Comm.Execute(cmd, true);
		}

        /// <summary>
        /// Dc output voltage offset calibration in Volts
        /// </summary>
        /// <param name="voltageOffset">DC Voltage Offset in Volts</param>
        /// <returns></returns>
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] offset;
            try
            {
                // Any exception from the fixed-point conversion makes the method return -1 without
                // sending anything.
                offset = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)(CoreCommands.SET_MEMORY_VALUE_COMMAND));
            // Subcommand 34 writes the destination, the first two converted bytes, and then a zero
            // 16-bit field. Bytes beyond index 1 of the converted array are not sent.
            cmd.SubCommand = 34;
            cmd.WriteUShort(Destination);
            cmd.WriteByte(offset[0]);   // LSB
            cmd.WriteByte(offset[1]);   // MSB
            cmd.WriteUShort(0);         // reserved

            return Comm.Execute(cmd, true);
        }
        #endregion
    }
}
