using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VFP.Lib;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.RestoreDefaults;


namespace VFP.Devices
{
	/// <summary>
    /// Interface For Legacy Hardware Devices
    /// </summary>
	internal partial class Device_7432048_A00 : VFP.Devices.AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep, IPulsingModeMinimal, IPulsingParametersMinusPulseArc, ISyncDelaySinglePulsingMinimal, IPulsingOutputMinimal, IPowerLimits, ISetPointRamping, IArcStatusMinusCumulative, INetworkBasic, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, IConfigurationRestoreDefaults, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
	{
		#region DataLogging

		/// <summary>
		/// Returns Variable Data from Snapshot or using AEBus 219
		/// </summary>
		/// <returns></returns>
		protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			// Force Logging to use Timed Snapshot
			if (UseTimedSnapshotForLogging) return Snapshot[SnapshotVars.Full];

			// Get Variable Data for Logging
			AECommLibrary.AEBusCmdData cmd;
			// ALTEVEL mode reads the variable block with command 222 and every other mode uses
			// 219. The two replies are returned the same way, so the caller's parsing has to fit
			// whichever command was used.
			if (AppStatus.VFP_MODE == VFPMode.AE) cmd = new AECommLibrary.AEBusCmdData(222);
			else cmd = new AECommLibrary.AEBusCmdData(219);
			// A single 0xFF byte is returned on a communication failure. A reply that is exactly
			// that one byte cannot be told apart from this failure marker.
			if (Comm.Execute(cmd, true) != (int)AECommLibrary.ComLayerError.None) return new byte[] { 0xFF };
			
			// Copy Data
			var data = new byte[cmd.ReceivedDataLength];
			// Only ReceivedDataLength bytes are copied, because the receive buffer can be longer
			// than the reply.
			Array.Copy(cmd.ReceivedData, data, data.Length);

			// Return Variable Data
			return data;
		}

		/// <summary>
		/// Returns Variable Data from any AEBus Command
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			// Create
			AECommLibrary.AEBusCmdData c = new AECommLibrary.AEBusCmdData(cmd);
			c.WriteByteArray(param);

			// Execute
			if (Comm.Execute(c, true) != (int)AECommLibrary.ComLayerError.None) return new byte[] { 0xFF };

			// Copy Data
			var data = new byte[c.ReceivedDataLength];
			Array.Copy(c.ReceivedData, data, data.Length);

			// Return Variable Data
			return data;
		}

		/// <summary>
		/// Basic variable parser for snapshot. This should work with all ushort and uint variables
		/// </summary>
		/// <param name="data"></param>
		/// <param name="startIndex"></param>
		/// <returns></returns>
		protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
		{
			// Parse type
			switch (type.Name)
            {
				// The switch is on type.Name, so only these six exact primitive names are
				// accepted. Any other type throws. BitConverter reads in the host byte order,
				// which is little-endian on Windows.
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

		/// <summary>
		/// Parse Power Snapshot by Uint16
		/// </summary>
		/// <param name="data"></param>
		/// <param name="startIndex"></param>
		/// <returns></returns>
		protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
		{
			// Get Value and Return String
			decimal val = BitConverter.ToUInt16(data, startIndex);
			// HALO units report power in tenths of a watt. The value is a decimal, so a raw 1234
			// becomes 123.4 and the fractional part is kept.
			if (Features.HALO) return (val / 10).ToString();
			return val.ToString();
		}

		/// <summary>
		/// Parse Impedance Snapshot by Int32
		/// </summary>
		/// <param name="data"></param>
		/// <param name="startIndex"></param>
		/// <returns></returns>
		protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
		{
			// Divide by 100 to get correct value
			return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
		}

		/// <summary>
		/// Converts Code List into a space delimited list
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			// Add codes to List
			List<UInt16> codes = new List<UInt16>();
			// Pairs are read while i < Length - 1, so an odd trailing byte is dropped. Empty or
			// one-byte data gives no codes and returns "None".
			for (int i = 0; i < data.Length - 1; i += 2)
			{
				codes.Add(BitConverter.ToUInt16(data, i));
			}

			// Return String
			if (codes.Count > 0)
			{
				// String
				return string.Join(" ", codes);
			}
			else
			{
				// String
				return "None";
			}
		}

		/// <summary>
		/// Parse Temperatures by Int16
		/// </summary>
		/// <param name="data"></param>
		/// <param name="startIndex"></param>
		/// <returns></returns>
		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			// Get Value and Return String
			decimal val = BitConverter.ToInt16(data, startIndex);
			// Temperatures are signed tenths of a degree, so a raw -123 gives -12.3 and a raw 250
			// gives 25.
			return string.Format("{0}", val / 10);
		}

		#endregion

		#region IPowerOnOff

		/// <summary>
		/// Gets whether the generator output is on or off
		/// </summary>
		/// <param name="on">Is the generator output on?</param>
		/// <returns></returns>
		public override int GetOutputIsOn(ref bool on)
		{
			int err;
			byte[] dat;

			// Get Data
			err = GetProcessStatus(out dat);

			// Check for error
			if(err == 0)
			{
				// Bit 5 of the first process-status byte is the output-on flag. "on" is written
				// only when the status read succeeds, so on error the caller's value is left as it
				// was.
				on = ((dat[0] >> 5) & 1) == 1;
			}

			// Return Final Error Code
			return err;
		}

		#endregion
		#region ISmithChart

		/// <summary>
		/// Configure Smith Chart Plots
		/// </summary>
		public virtual void SetupSmithChartPlots()
		{
			// Clear Plots
			SmithChartPlots.Clear();

			// Setup the Data Plot
			SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValues, 50, 0));
		}

		public virtual int GetSmithChartValues(ref float real, ref float imaginary)
		{
			// Get the Values
			try
			{
				// Impedance is a signed 32-bit value in hundredths of an ohm, so a raw 5012 gives
				// 50.12 ohms. A missing snapshot key or a short array throws, and the catch turns
				// that into -1.
				real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
				imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		#endregion
		#region IMonitor

		/// <summary>
		/// Setup RS232 Monitor variables
		/// </summary>
		protected virtual void SetupMonitorVariables()
		{
			// Calculate Right Max
			int max = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;

			// Clear existing monitor variables
			MonitorVariables.Clear();

			// Add System Variables
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
			// The last argument, 1, means no scaling, yet the frequency getter returns the raw
			// snapshot value. The axis start, max, is in kHz.
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, max, 150, MonitorGetFrequency, Color.Orchid, 1));
			// The scale of 0.01 matches the hundredths units the impedance getters already divide
			// by.
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
		}

		/// <summary>
		/// Gets Monitor Forward Power
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetForwardPower(ref float value)
		{
			// Get Forward Power from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
				// HALO units report in tenths of a watt, so a raw 1234 is shown as 123.4 W. The
				// value is a float here, so the fractional part is kept.
				if (Features.HALO) value = value / 10;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Reflected Power
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetReflectedPower(ref float value)
		{
			// Get Reflected Power from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
				if (Features.HALO) value = value / 10;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Delivered Power
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetDeliveredPower(ref float value)
		{
			// Get Delivered Power from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
				if (Features.HALO) value = value / 10;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Setpoint
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetSetpoint(ref float value)
		{
			// Get Setpoint from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
			{
				value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
				if (Features.HALO) value = value / 10;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Frequency
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetFrequency(ref float value)
		{
			// Get Frequency from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.Frequency))
			{
				// The raw unsigned 32-bit frequency is returned without any scaling.
				value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Real Impedance
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetRealImpedance(ref float value)
		{
			// Get Real Impedance from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
			{
				// Read as Int32, like the Smith chart and logging read the same entry. A raw 12345
				// gives 123.45 ohms.
				value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Gets Monitor Reactive Impedance
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int MonitorGetReactiveImpedance(ref float value)
		{
			// Get Reactive Impedance from Snapshot
			if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
			{
				// Reads the entry as Int32 scaled by 1/100, the same as real impedance above. A
				// raw -2500 gives -25.00 ohms.
				value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
				return 0;
			}
			else
			{
				return -1;
			}
		}

		#endregion
		#region IGeneratorReadings

		/// <summary>
		/// Get Clock Frequency
		/// </summary>
		public virtual int DDSClockFrequency
		{
			get
			{
				// This is a fixed DDS clock value of 396,000,000 and is not read from the unit.
				return 396000000;
			}
		}

		#endregion

		#region IUnitInfo

		/// <summary>
		/// Gets the description for a CSR Code in terms of whether the command was accepted and a reason if it was not
		/// </summary>
		/// <param name="csrCode"></param>
		/// <param name="csrDescription"></param>
		/// <returns></returns>
		public override int GetCSRDescription(byte csrCode, ref string csrDescription)
		{
			// These are the command status (CSR) codes this unit reports. Any number not listed
			// maps to "Unknown Error", and the method always returns 0.
			switch (csrCode)
			{
				case 0: csrDescription = "Command accepted"; break;
				case 1: csrDescription = "Command not accepted because the control mode is incorrect"; break;
				case 2: csrDescription = "Command not accepted because output is on"; break;
				case 4: csrDescription = "Command not accepted because it specifies a value that exceeds the limit for that parameter"; break;
				case 5: csrDescription = "Command not accepted because user port off signal is active"; break;
				case 7: csrDescription = "Command not accepted because one or more faults are active"; break;
				case 8: csrDescription = "Command not accepted because setpoint ramping is active"; break;
				case 9: csrDescription = "Command not accepted because the command’s data byte count is incorrect"; break;
				case 12: csrDescription = "Command not accepted because feature is not available on unit"; break;
				case 17: csrDescription = "Command not accepted because minimum off time active"; break;
				case 28: csrDescription = "Command not accepted because setpoint exceeds user limit"; break;
				case 30: csrDescription = "Command not accepted because EEPROM read / write error"; break;
				case 41: csrDescription = "Command not accepted because one or more warnings are active"; break;
				case 42: csrDescription = "Command not accepted because DHCP is active"; break;
				case 50: csrDescription = "Command not accepted because frequency is out of range"; break;
				case 51: csrDescription = "Command not accepted because duty cycle is out of range"; break;
				case 52: csrDescription = "Command not accepted because minimum ON or OFF time violated"; break;
				case 61: csrDescription = "Command not accepted because Real Time Clock was busy"; break;
				case 63: csrDescription = "Command not accepted because flash mode is active"; break;
				case 99: csrDescription = "Command not implemented"; break;
				default: csrDescription = "Unknown Error"; break;
			}

			// Should at least return something
			return 0;
		}

		#endregion

		#region IPowerOnOff

		/// <summary>
		/// Turn off generator output
		/// </summary>
		/// <returns></returns>
		public virtual int Off()
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(1);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Turn on generator output
		/// </summary>
		/// <returns></returns>
		public virtual int On()
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(2);
			return Comm.Execute(cmd, true);
		}

		#endregion
		#region IRegulationMode

		/// <summary>
		/// Sets the regulation mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetRegulationMode(byte mode)
		{
			int err;

			// Set Regulation Mode
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(3);
			cmd.WriteByte(mode);
			err = Comm.Execute(cmd, true);

			// Update internal variables on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				RegulationMode = mode;
			}
			
			return err;
		}

		#endregion
		#region ISetpoint

		/// <summary>
		/// Sets the user power limit
		/// </summary>
		/// <param name="limit"></param>
		/// <returns></returns>
		public virtual int SetUserPowerLimit(ushort limit)
		{
			int err;

			// Set User Power Limit
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(4);
			cmd.WriteUShort(limit);
			err = Comm.Execute(cmd, true);

			// Update internal variables on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				// MaxPower is updated only when the limit command succeeds, so it keeps the last
				// accepted value.
				MaxPower = limit;
			}

			return err;
		}

		/// <summary>
		/// Sets the user reflected power limit
		/// </summary>
		/// <param name="limit"></param>
		/// <returns></returns>
		public virtual int SetUserReflectedLimit(ushort limit)
		{
			int err;

			// Set User Reflected Power Limit
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(5);
			cmd.WriteUShort(limit);
			err = Comm.Execute(cmd, true);

			// Update internal variables on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				ReflectedPowerLimit = limit;
			}

			return err;
		}

		/// <summary>
		/// Sets the user external feedback limit
		/// </summary>
		/// <param name="limit"></param>
		/// <returns></returns>
		public virtual int SetUserExternalFeedbackLimit(ushort limit)
		{
			// Set User External Feedback Limit
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(6);
			cmd.WriteUShort(limit);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Restore Factory Defaults
		/// </summary>
		/// <returns></returns>
		public virtual int RestoreFactoryDefaults()
		{
			int err;

			// Confirm
			if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes) return 0;

			// Start Restore Factory Default Process
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(7);
			// The command carries a two-byte zero argument. OnResetting fires whether or not the
			// command succeeds.
			cmd.WriteShort(0);
			err = Comm.Execute(cmd, true);
			
			// Raise Reset Event
			OnResetting();

			return err;
		}

		/// <summary>
		/// Sets the setpoint
		/// </summary>
		/// <param name="setpoint"></param>
		/// <returns></returns>
		public virtual int SetSetpoint(ushort setpoint)
		{
			// Write setpoint
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(8);
			cmd.WriteUShort(setpoint);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the maximum external feedback voltage
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int SetMaxExternalFeedbackValue(ushort value)
		{
			int err;

			// Set Max External Feedback Value
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(9);
			cmd.WriteUShort(value);
			// A zero byte follows the value in the command 9 payload.
			cmd.WriteByte(0);
			err = Comm.Execute(cmd, true);

			// Update internal variables on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				MaxExternalLimit = value;
			}

			return err;
		}

		#endregion
		#region IControlMode

		/// <summary>
		/// Sets the control mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetControlMode(byte mode)
		{
			// Set control mode
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(14);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IPulsingModeMinimal

		/// <summary>
		/// Sets the pulse master / slave mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			int err;

			// Set Pulse Master / Slave Setting
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			// Command 26 takes a two-byte selector first. 1 is master/slave, 2 is sync output, 4
			// is input delay, 5 is memory mode, 6 is explicit enable, 7 is enable and 8 is arc
			// mode. Most selectors then take a ushort value and a zero pad.
			cmd.WriteShort(1);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			err = Comm.Execute(cmd, true);

			// Update internal variable on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				PulseMasterSlaveMode = mode;
			}

			return err;
		}

		#endregion
		#region IPulsingParametersMinusPulseArc

		/// <summary>
		/// Sets the pulse sync output
		/// </summary>
		/// <param name="onOff"></param>
		/// <returns></returns>
		public virtual int SetPulseSyncOutput(ushort onOff)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			cmd.WriteShort(2);
			cmd.WriteUShort(onOff);
			cmd.WriteShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the pulse sync input delay
		/// </summary>
		/// <param name="delay"></param>
		/// <returns></returns>
		public virtual int SetPulseSyncInputDelay(UInt32 delay)
		{
			// Set Pulse Sync Input Delay
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			// The input delay goes out as a 4-byte value, which takes up the value and pad
			// positions the other selectors use.
			cmd.WriteShort(4);
			cmd.WriteUInt(delay);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the pulse memory mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseMemoryMode(ushort mode)
		{
			// Set Pulse Mode
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			cmd.WriteShort(5);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the pulse explicit enable mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseExplicitEnableMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			cmd.WriteUShort(6);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the pulsing enabled state
		/// </summary>
		/// <param name="enabled"></param>
		/// <returns></returns>
		public virtual int SetPulseEnabled(bool enabled)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			cmd.WriteUShort(7);
			cmd.WriteUShort(Convert.ToUInt16(enabled));
			cmd.WriteShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the Pulse Arc Management Mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseArcManagementMode(ushort mode)
		{
			int err;

			// Set mode
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(26);
			cmd.WriteShort(8);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0);
			err = Comm.Execute(cmd, true);

			// Update internal variable on success
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				PulseArcMode = mode;
			}

			return err;
		}

		#endregion
		#region ISetPointRamping

		/// <summary>
		/// Sets the ramping parameters
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="up"></param>
		/// <param name="down"></param>
		/// <returns></returns>
		public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(31);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the ramping memory mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetRampMemoryMode(ushort mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(31);

			// Selector 2 on command 31 sets memory mode. The two trailing zeros keep the same
			// length as the mode/up/down form.
			cmd.WriteUShort(2);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region ITuningParameters

		/// <summary>
		/// Sets the tuning timeout value
		/// </summary>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public virtual int SetTuningTimeoutValue(uint timeout)
		{
			// Write timeout
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(32);
			cmd.WriteUInt(timeout);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IWatchdog

		/// <summary>
		/// Sets the Watchdog timer
		/// </summary>
		/// <param name="timer"></param>
		/// <returns></returns>
		public virtual int SetWatchdogTimer(ushort timer)
		{
			// Set watchdog Timer
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(39);
			// A leading zero byte comes before the watchdog time.
			cmd.WriteByte(0);
			cmd.WriteUShort(timer);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the AEBus timeout
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public virtual int SetAEBusTimeOut(ushort time)
		{
			// Set Timeout
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(40);
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IFrequencyStep

		/// <summary>
		/// Sets the minimum tuning frequency
		/// </summary>
		/// <param name="freq"></param>
		/// <returns></returns>
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(44);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the maximum tuning frequency
		/// </summary>
		/// <param name="freq"></param>
		/// <returns></returns>
		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(45);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the tuning start frequency
		/// </summary>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int SetTuningStartFrequency(UInt32 frequency)
		{
			// Write start frequency
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(46);
			cmd.WriteUInt(frequency);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the frequency mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetFrequencyMode(byte mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(48);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IFrequencyStepGain

		/// <summary>
		/// Sets the minimum tuning step
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public virtual int SetMinimumTuningStep(uint step)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(49);
			cmd.WriteUInt(step);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the initial fine tuning step
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public virtual int SetInitialFineTuningStep(uint step)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(50);
			cmd.WriteUInt(step);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the retuning threshold
		/// </summary>
		/// <param name="threshold"></param>
		/// <returns></returns>
		public virtual int SetRetuningThreshold(uint threshold)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(58);
			cmd.WriteUInt(threshold);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the tuning delay time
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public virtual int SetTuneDelay(uint time)
		{
			// Write tune delay
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(60);
			cmd.WriteUInt(time);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region ITuningStep

		/// <summary>
		/// Sets the fixed frequency if fixed frequency mode is on
		/// </summary>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int SetFixedFrequency(uint frequency)
		{
			// Write fixed frequency
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(61);
			cmd.WriteUInt(frequency);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IUnitInfo
		/// <summary>
		/// Resets the generator
		/// </summary>
		/// <returns></returns>
		public virtual int Reset()
		{
			int err;

			// Confirm
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes) return 0;

			// Reset generator
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(66);
			// 0xAA is the argument byte this reset command carries. The reset event fires only if
			// the command succeeds.
			cmd.WriteByte(0xAA);
			err = Comm.Execute(cmd, true);

			// Observe Reset Event
			if (err == (int)AECommLibrary.ComLayerError.None)
			{
				OnResetting();
			}
			return err;
		}
		#endregion




		#region IUnitInfo

		/// <summary>
		/// True while Unlock runs.
		/// </summary>
		protected bool UnlockingFlag { get; set; }

		/// <summary>
		/// Unlocks the generator using an alternate method to support 3.2D / 3.5F flash
		/// </summary>
		/// <returns></returns>
		public override int Unlock()
		{
			int err;

			// Set Unlocking Flag
			UnlockingFlag = true;

			// Call Generic Unlock
			err = base.UnlockAdvanced(2);

			// Fire Event
			if (err == (int)AECommLibrary.ComLayerError.None) OnUnlocked();

			// Clear Unlocking Flag
			UnlockingFlag = false;

			return err;
		}

		#endregion

		#region ISerialPort

		/// <summary>
		/// Sets the Serial Port Parameters
		/// </summary>
		/// <param name="serialPort"></param>
		/// <param name="address"></param>
		/// <param name="rate"></param>
		/// <param name="serialInterface"></param>
		/// <returns></returns>
		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			// Write Parameters
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(69);
			// The port byte is always written as 0x01, and the serialPort argument is never sent.
			cmd.WriteByte(0x01);
			cmd.WriteByte(address);
			cmd.WriteByte(rate);
			cmd.WriteByte(serialInterface);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IRealTimeClock

		/// <summary>
		/// Sets the time
		/// </summary>
		/// <param name="Time"></param>
		/// <returns></returns>
		public virtual int SetTime(RTC Time)
		{
			// Write Time
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(70);
			// The fields are sent in the order seconds, minutes, hours, day of week, day, month,
			// year, each as one byte.
			cmd.WriteByte(Time.Seconds);
			cmd.WriteByte(Time.Minutes);
			cmd.WriteByte(Time.Hours);
			cmd.WriteByte(Time.DayOfWeek);
			cmd.WriteByte(Time.Day);
			cmd.WriteByte(Time.Month);
			cmd.WriteByte(Time.Year);
			return Comm.Execute(cmd, true);
		}

		#endregion



		#region INetworkBasic

		/// <summary>
		/// Sets the network IP Address
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual int SetIPAddress(byte[] address)
		{
			// Write address
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
			// The first byte selects the command 71 field: 0 for the IP address, 1 for the
			// gateway, 2 for the subnet mask and 5 for DHCP.
			cmd.WriteByte(0);
			cmd.WriteByteArray(address);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the Ethernet Default Gateway
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual int SetDefaultGateway(byte[] address)
		{
			// Write address
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
			cmd.WriteByte(1);
			cmd.WriteByteArray(address);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the Ethernet Subnet Mask
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		public virtual int SetSubnetMask(byte[] address)
		{
			// Write address
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
			cmd.WriteByte(2);
			cmd.WriteByteArray(address);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Enables / Disables DHCP
		/// </summary>
		/// <param name="enabled"></param>
		/// <returns></returns>
		public virtual int SetDHCPEnable(bool enabled)
		{
			// Write enabled
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
			cmd.WriteByte(5);
			cmd.WriteBool(enabled);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IDACSlider

		/// <summary>
		/// Sets a DAC State
		/// </summary>
		/// <param name="device"></param>
		/// <param name="channel"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int SetDACState(byte device, byte channel, UInt16 value)
		{
			// Set DAC State
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(80);
			cmd.WriteByte(device);
			cmd.WriteByte(channel);
			cmd.WriteUShort(value);
			return Comm.Execute(cmd, true);
		}

		#endregion


		#region IOutputLatchData

		/// <summary>
		/// Sets the output latch data
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public virtual int SetUserCardOutputLatchData(byte data)
		{
			// Set latch data
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(83);
			cmd.WriteByte(0);
			cmd.WriteByte(data);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Sets the LED Panel output latch data
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public virtual int SetLEDPanelOutputLatchState(byte data)
		{
			// Set latch data
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(83);
			cmd.WriteByte(1);
			cmd.WriteByte(data);
			return Comm.Execute(cmd, true);
		}

		#endregion


		#region IPerformanceMonitorStatistics

		/// <summary>
		/// Resets all Performance Monitor Statistics
		/// </summary>
		/// <returns></returns>
		public virtual int ResetPerformanceMonitorStatistics()
		{
			// Reset All Statistics
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			// Command 87 is dispatched by SubCommand, and each SubCommand has its own payload
			// layout.
			cmd.SubCommand = 1;
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IRegisterEditor

		/// <summary>
		/// Sets memory address and offset
		/// </summary>
		/// <param name="address"></param>
		/// <param name="offset"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
		{
			// Set Tag
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 2;
			cmd.WriteUShort(0);
			// The zero padding around address, offset and value fixes each one at its position in
			// the sub-command 2 payload.
			cmd.WriteUInt(0);
			cmd.WriteUInt(address);
			cmd.WriteUShort(offset);
			cmd.WriteUShort(0);
			cmd.WriteUShort(value);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);

		}

		#endregion

		#region ISetpoint

		/// <summary>
		/// Sets User Card Setpoint Gain and Offset
		/// </summary>
		/// <param name="gain"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 5;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}

		#endregion


		#region IForwardPowerDAC

		/// <summary>
		/// Sets User Card Forward Power Gain and Offset
		/// </summary>
		/// <param name="gain"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 6;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IReflectedPowerDAC

		/// <summary>
		/// Sets User Card Reflected Power Gain and Offset
		/// </summary>
		/// <param name="gain"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 7;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IDeliveredPowerDAC

		/// <summary>
		/// Sets User Card Delivered Power Gain and Offset
		/// </summary>
		/// <param name="gain"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 8;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IUserCardDCBiasInput

		/// <summary>
		/// Sets User Card DC Bias Input Gain and Offset
		/// </summary>
		/// <param name="gain"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 10;
			cmd.WriteUShort(destination);
			cmd.WriteShort(gain);
			cmd.WriteShort(offset);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region ITuningLog

		/// <summary>
		/// Sets tuning log mode
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetTuningLogMode(UInt16 mode)
		{ 
			// Set Mode
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 11;
			// Sub-command 11 uses a ushort action: 1 sets the mode, 2 starts logging and 3 stops.
			// Stop sends a 4-byte zero where the others send mode and a pad.
			cmd.WriteUShort(1);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Starts tune logging
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int StartTuneLogging(UInt16 mode)
		{
			// Start tune logging
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 11;
			cmd.WriteUShort(2);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Stops tune logging
		/// </summary>
		/// <returns></returns>
		public virtual int StopTuneLogging()
		{
			// Stop tune logging
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 11;
			cmd.WriteUShort(3);
			cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IInternalLogging

		public virtual int SetInternalLoggingEnabled(bool enabled)
		{
			// Write Enabled Flag
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
			cmd.SubCommand = 21;
			cmd.WriteByte(0);
			cmd.WriteByte(0);
			// The enabled flag is sent as a 4-byte 1 or 0 after two zero bytes.
			if (enabled) cmd.WriteUInt(1); else cmd.WriteUInt(0);
			return Comm.Execute(cmd, true);
		}

		#endregion
	}
}
