/*
 * Builds command packets for a generator on a command bus, sends them through Comm.Execute, and
 * turns the replies or the cached Snapshot dictionary into values for logging, monitor plots, the
 * Smith chart and status checks. Each setter creates an AEBusCmdData, writes its payload fields in
 * a fixed order, and returns the Comm.Execute status, where 0 means success. A few setters also
 * update a cached property (RegulationMode, MaxPower, ReflectedPowerLimit, MaxExternalLimit,
 * PulseMasterSlaveMode), but only after a 0 status. Many setters share one command code and differ
 * only by a leading selector field or by SubCommand. Readers scale raw integers: power by 10 when
 * Features.HALO is true, impedance by 100, and temperature by 10.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using AECommLibrary;

using VFP.Forms;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;

namespace VFP.Devices
{
	internal partial class Device_7432038_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint,
		VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias,
		VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarningsNoClear, VFP.Forms.Main.IBasicViewStandard,
		VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ITuningStep,
        VFP.Forms.Configuration.Pulsing.IPulsingModeMinimal, VFP.Forms.Configuration.Pulsing.IPulsingParametersMinimal, VFP.Forms.Configuration.Pulsing.IPulsingOutputMinimal,
        VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.Watchdog.IWatchdog,  VFP.Forms.Configuration.Network.INetworkBasic, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.LEDPanel.ILEDPanelMinusCalibration, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.ControlLoop.ILoopOperationSendOnlyRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging,
		VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.EasyButton.IEasyButton

	{
		#region Data Logging
		// Returns raw variable bytes for logging. When UseTimedSnapshotForLogging is set, it
		// returns the cached full snapshot with no bus traffic. Otherwise it sends a query whose
		// command code depends on the application mode. A failed query returns a one-byte array
		// holding 0xFF instead of throwing.
		protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			if (UseTimedSnapshotForLogging)
			{
				return Snapshot[SnapshotVars.Full];
			}
			else
			{
				AEBusCmdData AECmd;

				// The command code is chosen only by AppStatus.VFP_MODE, so both modes receive
				// their reply through the same copy path below.
				if (AppStatus.VFP_MODE == VFPMode.AE)
				{
					AECmd = new AEBusCmdData(222);
				}
				else
				{
					AECmd = new AEBusCmdData(219);
				}

				if (Comm.Execute(AECmd, true) == 0)
				{
					// The copy is sized from ReceivedDataLength, so the returned array's length is
					// the reported reply length, not the length of the ReceivedData buffer.
					byte[] data = new byte[AECmd.ReceivedDataLength];

					Array.Copy(AECmd.ReceivedData, data, data.Length);

					return data;
				}
				else
				{
					return new byte[1] { 0xFF };
				}
			}
		}
		// This is the general form of the snapshot query: any command code with the given
		// parameter bytes appended. It follows the same result rule, a trimmed reply on status 0
		// and a single 0xFF byte on any other status.
		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			AEBusCmdData AECmd = new AEBusCmdData(cmd);

			AECmd.WriteByteArray(param);

			if (Comm.Execute(AECmd, true) == 0)
			{
				byte[] data = new byte[AECmd.ReceivedDataLength];

				Array.Copy(AECmd.ReceivedData, data, data.Length);

				return data;
			}
			else
			{
				return new byte[1] { 0xFF };
			}
		}

		// Chooses the decoding by the CLR type name, reading 1, 2 or 4 bytes from startIndex. For
		// example, UInt16 reads data[startIndex] and data[startIndex + 1]. Any other type throws.
		// BitConverter also throws when too few bytes remain, so the one-byte 0xFF failure reply
		// can only be read as Byte.
		protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
		{
			switch (type.Name)
			{
				case "Byte":
					return data[startIndex].ToString();
				case "UInt16":
					return BitConverter.ToUInt16(data, startIndex).ToString();
				case "UInt32":
					return BitConverter.ToUInt32(data, startIndex).ToString();
				case "Int16":
					return BitConverter.ToInt16(data, startIndex).ToString();
				case "Int32":
					return BitConverter.ToInt32(data, startIndex).ToString();
				case "Single":
					return BitConverter.ToSingle(data, startIndex).ToString();
				default:
					throw new Exception("Invalid Type");
			}
		}
		// Power arrives as an unsigned 16-bit count. On HALO units that count is in tenths, so a
		// raw 1234 becomes "123.4"; on other units it is printed as is. The decimal type keeps the
		// tenth exact.
		protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
		{
			decimal decPower = BitConverter.ToUInt16(data, startIndex);

			if (Features.HALO == true)
			{
				return (decPower / 10).ToString();
			}
			else
			{
				return (decPower).ToString();
			}
		}
		// Impedance is a signed 32-bit value in hundredths, so a raw -525 is printed as "-5.25".
		protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
		{
			return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
		}
		// Reads the payload as consecutive 16-bit codes. The bound pos < Length - 1 ignores a
		// trailing odd byte, so 5 bytes give 2 codes. An empty array gives no codes and prints
		// "None". The one-byte 0xFF failure reply also prints "None".
		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			List<ushort> faults = new List<ushort>();

			for (int pos = 0; pos < data.Length - 1; pos += 2)
			{
				faults.Add(BitConverter.ToUInt16(data, pos));
			}

			if (faults.Count > 0)
			{
				return string.Join(" ", faults);
			}
			else
			{
				return "None";
			}
		}
		// Temperature is a signed 16-bit value in tenths, so a raw -35 is formatted as "-3.5".
		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			decimal temp = BitConverter.ToInt16(data, startIndex);

			return string.Format("{0}", temp / 10);
		}
		#endregion

		#region VFP.Forms.Main.Input
		#region IPowerOnOff
		// Output state is bit 5 of the first process-status byte. For example, 0x20 gives true and
		// 0xDF gives false. When GetProcessStatus fails, 'on' keeps the caller's value and only
		// the nonzero status is returned.
		public override int GetOutputIsOn(ref bool on)
		{
			byte[] status;

			int ret = GetProcessStatus(out status);

			if (ret == 0)
			{
				on = ((status[0] >> 5) & 0x01) == 1;
			}

			return ret;
		}
		#endregion
		#endregion

		#region VFP.Forms.Main.IBasicViewStandard
		// Clearing first means repeated setup calls leave exactly one plot, which reads its points
		// through GetSmithChartValues.
		public virtual void SetupSmithChartPlots()
		{
			SmithChartPlots.Clear();

			SmithChartPlots.Add(new SmithChartPlot("", Color.Red, new SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValues), 50, 0));
		}
		// Both impedances are signed 32-bit hundredths read from Snapshot. A missing key or a
		// too-short array throws and is caught as -1. Because 'real' is assigned before
		// 'imaginary' is read, a failure on the reactive value can leave 'real' updated.
		public virtual int GetSmithChartValues(ref float real, ref float imaginary)
		{
			try
			{
				real = ((float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100);
				imaginary = ((float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100);

				return 0;
			}
			catch
			{
				return -1;
			}
		}
		#endregion
		#region VFP.Forms.Monitor.IMonitor
		// The frequency axis is centred on the midpoint of the tuning range in thousands. The cast
		// to int happens before the division by 1000, so the division is on integers. For example,
		// Min 12,000,000 and Max 14,000,000 give (1,000,000 + 12,000,000) / 1000 = 13000.
		protected virtual void SetupMonitorVariables()
		{
			int deliveredCenter = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

			// The list is cleared before adding, so calling setup again replaces the seven
			// variables instead of appending duplicates.
			MonitorVariables.Clear();

			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, deliveredCenter, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));
		}
		// Reads an unsigned 16-bit power from Snapshot and divides by 10 on HALO units, so a raw
		// 1500 gives 150.0. A missing key returns -1 and leaves 'value' untouched.
		public virtual int MonitorGetForwardPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

				if (Features.HALO == true)
				{
					value = value / 10;
				}

				return 0;
			}

			return -1;
		}
		// Same pattern and HALO scaling as forward power, applied to the reflected power entry.
		public virtual int MonitorGetReflectedPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

				if (Features.HALO == true)
				{
					value = value / 10;
				}

				return 0;
			}

			return -1;
		}
		// Same pattern and HALO scaling as forward power, applied to the delivered power entry.
		public virtual int MonitorGetDeliveredPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

				if (Features.HALO == true)
				{
					value = value / 10;
				}

				return 0;
			}

			return -1;
		}
		// The setpoint is scaled like the power readings, so on HALO units it stays comparable
		// with them on the shared left axis.
		public virtual int MonitorGetSetpoint(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

				if (Features.HALO == true)
				{
					value = value / 10;
				}

				return 0;
			}

			return -1;
		}
		// Frequency is an unsigned 32-bit raw value with no scaling applied. A missing key returns
		// -1.
		public virtual int MonitorGetFrequency(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Frequency))
			{
				value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);

				return 0;
			}

			return -1;
		}
		// The value is signed hundredths, so a raw 5025 gives 50.25. A missing snapshot entry
		// returns -1 and leaves 'value' untouched.
		public virtual int MonitorGetRealImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
			{
				// All 32 bits are read here, like the 32-bit read used for the Smith
				// chart and the logging of the same impedance.
				value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;

				return 0;
			}

			return -1;
		}
		// Signed like the real part, so a raw -1250 gives -12.5. A missing snapshot entry returns
		// -1.
		public virtual int MonitorGetReactiveImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
			{
				value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;

				return 0;
			}

			return -1;
		}
		#endregion
		#region VFP.Forms.Configuration.Frequency
		#region IFrequencyBasic
		// Returned as a fixed constant; no bus command is sent to read it.
		public virtual int DDSClockFrequency
		{
			get
			{
				return 396000000;
			}
		}
		#endregion
		#endregion

		#region AEDevice
		// Maps a command status code to text and always returns 0. Codes not listed, such as 0x03,
		// get "Unknown Error" rather than a failure status.
		public override int GetCSRDescription(byte csrCode, ref string csrDescription)
		{
			switch (csrCode)
			{
				case 0x00:
					csrDescription = "Command accepted";
					break;
				case 0x01:
					csrDescription = "Command not accepted because the control mode is incorrect";
					break;
				case 0x02:
					csrDescription = "Command not accepted because output is on";
					break;
				case 0x04:
					csrDescription = "Command not accepted because it specifies a value that exceeds the limit for that parameter";
					break;
				case 0x05:
					csrDescription = "Command not accepted because user port off signal is active";
					break;
				case 0x07:
					csrDescription = "Command not accepted because one or more faults are active";
					break;
				case 0x08:
					csrDescription = "Command not accepted because setpoint ramping is active";
					break;
				case 0x09:
					csrDescription = "Command not accepted because the command’s data byte count is incorrect";
					break;
				case 0x0C:
					csrDescription = "Command not accepted because feature is not available on unit";
					break;
				case 0x11:
					csrDescription = "Command not accepted because minimum off time active";
					break;
				case 0x1C:
					csrDescription = "Command not accepted because setpoint exceeds user limit";
					break;
				case 0x1E:
					csrDescription = "Command not accepted because EEPROM read / write error";
					break;
				case 0x29:
					csrDescription = "Command not accepted because one or more warnings are active";
					break;
				case 0x2A:
					csrDescription = "Command not accepted because DHCP is active";
					break;
				case 0x32:
					csrDescription = "Command not accepted because frequency is out of range";
					break;
				case 0x33:
					csrDescription = "Command not accepted because duty cycle is out of range";
					break;
				case 0x34:
					csrDescription = "Command not accepted because minimum ON or OFF time violated";
					break;
				case 0x3D:
					csrDescription = "Command not accepted because Real Time Clock was busy";
					break;
				case 0x3f:
					csrDescription = "Command not accepted because flash mode is active";
					break;
				case 0x63:
					csrDescription = "Command not implemented";
					break;
				default:
					csrDescription = "Unknown Error";
					break;
			}

			return 0;
		}
		// Sends the command with no payload and returns the bus status directly. No local state is
		// changed.
		public virtual int Off()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x01);

			return Comm.Execute(AECmd, true);
		}
		// Mirrors Off with its own command code. Whether the output actually turned on has to be
		// read back, for example through GetOutputIsOn.
		public virtual int On()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x02);

			return Comm.Execute(AECmd, true);
		}
		// The cached RegulationMode is updated only on status 0, so a rejected command leaves the
		// cache matching the device's last accepted mode.
		public virtual int SetRegulationMode(byte mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x03);

			AECmd.WriteByte(mode);

			int ret = Comm.Execute(AECmd, true);

			if (ret == 0)
			{
				RegulationMode = mode;
			}

			return ret;
		}
		// MaxPower is cached only after the device accepts the limit.
		public virtual int SetUserPowerLimit(ushort limit)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x04);

			AECmd.WriteUShort(limit);

			int ret = Comm.Execute(AECmd, true);

			if (ret == 0)
			{
				MaxPower = limit;
			}

			return ret;
		}
		// ReflectedPowerLimit is cached only after the device accepts the limit.
		public virtual int SetUserReflectedLimit(ushort limit)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x05);

			AECmd.WriteUShort(limit);

			int ret = Comm.Execute(AECmd, true);

			if (ret == 0)
			{
				ReflectedPowerLimit = limit;
			}

			return ret;
		}
		// Unlike the neighbouring limit setters, this one caches nothing and only returns the bus
		// status.
		public virtual int SetUserExternalFeedbackLimit(ushort limit)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x06);

			AECmd.WriteUShort(limit);

			return Comm.Execute(AECmd, true);
		}
		// Asks for confirmation first. Declining returns 0, the same value as success, and sends
		// nothing. On success, OnResetting runs before the success message is shown.
		public virtual int RestoreFactoryDefaults()
		{
			if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
			{
				AEBusCmdData AECmd = new AEBusCmdData(0x07);

				AECmd.WriteShort(0);

				int ret = Comm.Execute(AECmd, true);

				if (ret == 0)
				{
					OnResetting();

					AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
				}

				return ret;
			}

			return 0;
		}
		// Sends the setpoint as a single unsigned 16-bit field. No local copy is kept.
		public virtual int SetSetpoint(ushort setpoint)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x08);

			AECmd.WriteUShort(setpoint);

			return Comm.Execute(AECmd, true);
		}
		// The payload is the 16-bit value followed by one zero byte. MaxExternalLimit changes only
		// after a 0 status.
		public virtual int SetMaxExternalFeedbackValue(ushort value)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x09);

			AECmd.WriteUShort(value);
			AECmd.WriteByte(0);

			int ret = Comm.Execute(AECmd, true);

			if (ret == 0)
			{
				MaxExternalLimit = value;
			}

			return ret;
		}
		// The control mode is sent as one byte and is not cached here.
		public virtual int SetControlMode(byte mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x0E);

			AECmd.WriteByte(mode);

			return Comm.Execute(AECmd, true);
		}
		// Command 0x1a carries three 16-bit fields: a selector, a value and a trailing zero. This
		// setter uses selector 1, pulse sync output uses 2, and pulse memory mode uses 5. Only
		// this setter caches its value, in PulseMasterSlaveMode, after a 0 status.
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x1a);

			AECmd.WriteShort(1);
			AECmd.WriteUShort(mode);
			AECmd.WriteShort(0);

			int ret = Comm.Execute(AECmd, true);

			if (ret == 0)
			{
				PulseMasterSlaveMode = mode;
			}

			return ret;
		}
		// Selector 2 of command 0x1a; the result is not cached.
		public virtual int SetPulseSyncOutput(ushort onOff)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x1a);

			AECmd.WriteShort(2);
			AECmd.WriteUShort(onOff);
			AECmd.WriteShort(0);

			return Comm.Execute(AECmd, true);
		}
		// Selector 5 of command 0x1a; the result is not cached.
		public virtual int SetPulseMemoryMode(ushort mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x1a);

			AECmd.WriteShort(5);
			AECmd.WriteUShort(mode);
			AECmd.WriteShort(0);

			return Comm.Execute(AECmd, true);
		}
		// Writes mode, up and down as three unsigned 16-bit fields in that order.
		// SetRampMemoryMode sends the same command code with 2 in the first field.
		public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x1f);

			AECmd.WriteUShort(mode);
			AECmd.WriteUShort(up);
			AECmd.WriteUShort(down);

			return Comm.Execute(AECmd, true);
		}
		// Command 0x1f with 2 in the first field, then the mode, then two zero fields, matching
		// the three-field length of SetRampParameters plus one extra word.
		public virtual int SetRampMemoryMode(ushort mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x1f);

			AECmd.WriteUShort(2);
			AECmd.WriteUShort(mode);
			AECmd.WriteUShort(0);
			AECmd.WriteUShort(0);

			return Comm.Execute(AECmd, true);
		}
        // The timeout is sent as one unsigned 32-bit field.
        public virtual int SetTuningTimeoutValue(uint timeout)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x20);

			AECmd.WriteUInt(timeout);

			return Comm.Execute(AECmd, true);
		}
		// A leading zero byte precedes the 16-bit timer value.
		public virtual int SetWatchdogTimer(ushort timer)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x27);
			
			AECmd.WriteByte(0);
			AECmd.WriteUShort(timer);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetAEBusTimeOut(ushort time)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x28);

			AECmd.WriteUShort(time);

			return Comm.Execute(AECmd, true);
		}
		// The tuning-range setters below each send one unsigned 32-bit field under their own
		// command code. The device answers an out-of-range value with a nonzero status, which is
		// returned unchanged.
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x2c);

			AECmd.WriteUInt(freq);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x2d);

			AECmd.WriteUInt(freq);

			return Comm.Execute(AECmd, true);
		}
		// Like the range setters, this sends a single 32-bit frequency; nothing is cached locally.
		public virtual int SetTuningStartFrequency(uint frequency)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x2e);

			AECmd.WriteUInt(frequency);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetFrequencyMode(byte mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x30);

			AECmd.WriteByte(mode);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetMinimumTuningStep(uint step)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x31);

			AECmd.WriteUInt(step);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetInitialFineTuningStep(uint step)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x32);

			AECmd.WriteUInt(step);

			return Comm.Execute(AECmd, true);
		}
		// The threshold is sent as a single 32-bit value with no conversion on this side.
		public virtual int SetRetuningThreshold(uint threshold)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x3a);

			AECmd.WriteUInt(threshold);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetTuneDelay(uint time)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x3c);

			AECmd.WriteUInt(time);

			return Comm.Execute(AECmd, true);
		}
		// The fixed frequency is sent as one 32-bit field and is not cached locally.
		public virtual int SetFixedFrequency(uint frequency)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x3d);

			AECmd.WriteUInt(frequency);

			return Comm.Execute(AECmd, true);
		}
		public virtual int Reset()
		{
			// Only an explicit Yes goes ahead with the microprocessor reset; any other dialog
			// result cancels.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
			{
				AEBusCmdData AECmd = new AEBusCmdData(0x42);

				AECmd.WriteByte(0xAA);

				int ret = Comm.Execute(AECmd, true);

				if (ret == 0)
				{
					// OnResetting runs only when the device accepted the reset, so a rejected
					// command leaves the client state alone.
					OnResetting();
				}

				return ret;
			}
			else
			{
				return 0;
			}
		}
		// OnUnlocked fires only when UnlockAdvanced(2) returns 0. Its status is passed back
		// unchanged.
		public override int Unlock()
		{
			int ret = UnlockAdvanced(2);

			if (ret == 0)
			{
				OnUnlocked();
			}

			return ret;
		}

		// The payload is four bytes: a fixed 0x01, then address, rate and serialInterface in that
		// order.
		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x45);

			AECmd.WriteByte(0x01);
			AECmd.WriteByte(address);
			AECmd.WriteByte(rate);
			AECmd.WriteByte(serialInterface);

			return Comm.Execute(AECmd, true);
		}
		// Fields go out one byte each, from seconds up to year; the order matters to the receiver.
		public virtual int SetTime(RTC Time)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x46);

			AECmd.WriteByte(Time.Seconds);
			AECmd.WriteByte(Time.Minutes);
			AECmd.WriteByte(Time.Hours);
			AECmd.WriteByte(Time.DayOfWeek);
			AECmd.WriteByte(Time.Day);
			AECmd.WriteByte(Time.Month);
			AECmd.WriteByte(Time.Year);

			return Comm.Execute(AECmd, true);
		}
		// Command 0x47 is shared by the network setters. Its first byte selects the item: 0 for
		// the IP address, 1 for the gateway, 2 for the subnet mask, and 5 for DHCP. The address
		// array is written as given, and its length is not checked here.
		public virtual int SetIPAddress(byte[] address)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x47);

			AECmd.WriteByte(0x00);
			AECmd.WriteByteArray(address);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetDefaultGateway(byte[] address)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x47);

			AECmd.WriteByte(0x01);
			AECmd.WriteByteArray(address);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetSubnetMask(byte[] address)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x47);

			AECmd.WriteByte(0x02);
			AECmd.WriteByteArray(address);

			return Comm.Execute(AECmd, true);
		}
		// Selector 5 of command 0x47, followed by the flag written through WriteBool.
		public virtual int SetDHCPEnable(bool enabled)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x47);

			AECmd.WriteByte(0x05);
			AECmd.WriteBool(enabled);

			return Comm.Execute(AECmd, true);
		}

		// The payload is a device byte, a channel byte and a 16-bit value.
		public virtual int SetDACState(byte device, byte channel, ushort value)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x50);

			AECmd.WriteByte(device);
			AECmd.WriteByte(channel);
			AECmd.WriteUShort(value);

			return Comm.Execute(AECmd, true);
		}

		// Command 0x53 selects the latch by its first byte: 0 for the user card and 1 for the LED
		// panel. The latch data byte follows.
		public virtual int SetUserCardOutputLatchData(byte data)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x53);

			AECmd.WriteByte(0);
			AECmd.WriteByte(data);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x53);

			AECmd.WriteByte(1);
			AECmd.WriteByte(data);

			return Comm.Execute(AECmd, true);
		}

		// Command 0x57 is a family told apart by SubCommand. Subcommand 0x01 resets the statistics
		// with a single zero word as payload.
		public virtual int ResetPerformanceMonitorStatistics()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

            AECmd.SubCommand = 0x01;
            AECmd.WriteUShort(0);

			return Comm.Execute(AECmd, true);
		}
		// Subcommand 0x02 has a fixed layout. Only address, offset and value vary; every other
		// field is written as zero.
		public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x02;
			AECmd.WriteUShort(0);
			AECmd.WriteUInt(0);
			AECmd.WriteUInt(address);
			AECmd.WriteUShort(offset);
			AECmd.WriteUShort(0);
			AECmd.WriteUShort(value);
			AECmd.WriteUShort(0);

			return Comm.Execute(AECmd, true);
		}
		// Subcommands 0x05, 0x06, 0x07, 0x08 and 0x0A share one layout: an unsigned destination,
		// then a signed gain and a signed offset, so negative gains and offsets are allowed.
		public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x05;
			AECmd.WriteUShort(destination);
			AECmd.WriteShort(gain);
			AECmd.WriteShort(offset);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x06;
			AECmd.WriteUShort(destination);
			AECmd.WriteShort(gain);
			AECmd.WriteShort(offset);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x07;
			AECmd.WriteUShort(destination);
			AECmd.WriteShort(gain);
			AECmd.WriteShort(offset);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x08;
			AECmd.WriteUShort(destination);
			AECmd.WriteShort(gain);
			AECmd.WriteShort(offset);

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x0A;
			AECmd.WriteUShort(destination);
			AECmd.WriteShort(gain);
			AECmd.WriteShort(offset);

			return Comm.Execute(AECmd, true);
		}

        
        // Subcommand 0x0B takes a leading selector word: 1 sets the log mode, 2 starts logging
        // with a mode, and 3 stops logging.
        public virtual int SetTuningLogMode(UInt16 mode)
        {
            AEBusCmdData AECmd = new AEBusCmdData(0x57);

            AECmd.SubCommand = 0x0B;
            AECmd.WriteUShort(1);
            AECmd.WriteUShort(mode);
            AECmd.WriteUShort(0);

            return Comm.Execute(AECmd, true);
        }
		public virtual int StartTuneLogging(UInt16 mode)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x0B;
			AECmd.WriteUShort(2);
			AECmd.WriteUShort(mode);
			AECmd.WriteUShort(0);

			return Comm.Execute(AECmd, true);
		}
		// Selector 3 needs no mode, so zero padding follows the selector.
		public virtual int StopTuneLogging()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x0B;
			AECmd.WriteUShort(3);
			AECmd.WriteUInt(0);

			return Comm.Execute(AECmd, true);
		}

		// Subcommand 0x15 uses two selector bytes. The first picks the log (0 for internal, 1 for
		// communication). The second picks the action (0 to set enable, 1 to reset the RAM). A
		// 32-bit flag follows, 1 for enabled and 0 otherwise.
		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x15;
			AECmd.WriteByte(0);
			AECmd.WriteByte(0);
			if (enabled)
			{
				AECmd.WriteUInt(1);
			}
			else
			{
				AECmd.WriteUInt(0);
			}

			return Comm.Execute(AECmd, true);
		}
		public virtual int SetCommunicationLoggingEnabled(bool enabled)
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x15;
			AECmd.WriteByte(1);
			AECmd.WriteByte(0);
			if (enabled)
			{
				AECmd.WriteUInt(1);
			}
			else
			{
				AECmd.WriteUInt(0);
			}

			return Comm.Execute(AECmd, true);
		}
		// Bytes 0 then 1 select a reset of the internal log RAM. The trailing 32-bit field is
		// zero.
		public virtual int ResetInternalLogDataRAM()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x15;
			AECmd.WriteByte(0);
			AECmd.WriteByte(1);
			AECmd.WriteUInt(0);

			return Comm.Execute(AECmd, true);
		}
		// Bytes 1 then 1 select a reset of the communication log RAM, with the same zero trailing
		// field.
		public virtual int ResetCommunicationLogDataRAM()
		{
			AEBusCmdData AECmd = new AEBusCmdData(0x57);

			AECmd.SubCommand = 0x15;
			AECmd.WriteByte(1);
			AECmd.WriteByte(1);
			AECmd.WriteUInt(0);

			return Comm.Execute(AECmd, true);
		}
#endregion
	}
}
