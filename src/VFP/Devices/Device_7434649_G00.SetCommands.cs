using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace VFP.Devices
{
	//Model VPT400-B-1 Spec# 0019-003001
	internal partial class Device_7434649_G00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IIMDControl, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed, IThermistorDCRFColdplateHeatedAmbient, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
	{
		#region LOGGING METHODS

		protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			if (UseTimedSnapshotForLogging)
			{
				// When timed snapshots are in use, the cached full snapshot is returned as is and
				// no bus command is sent. This keeps the log in step with the data the timer
				// already gathered.
				return Snapshot[SnapshotVars.Full];
			}

			// The snapshot command byte depends on the application mode: AE mode reads with 0xDE
			// and every other mode reads with 0xDB. Both paths share the same error handling and
			// copy below.
			AEBusCmdData cmd = (AppStatus.VFP_MODE == VFPMode.AE) ? new AEBusCmdData((byte)0xDE) : new AEBusCmdData((byte)0xDB);
			if (Comm.Execute(cmd, true) != AEBusCommStatus.OK)
			{
				//If there was an error read the data, just log something that will be obvious in the log file that something went wrong
				return new byte[1] { 0xFF };
			}


			// Only ReceivedDataLength bytes are copied, because the receive buffer can be longer
			// than the reply. The copy also keeps the returned array separate from the command
			// object.
			byte[] snapshot = new byte[cmd.ReceivedDataLength];
			Array.Copy(cmd.ReceivedData, snapshot, snapshot.Length);
			return snapshot;
		}

		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			//Read the data set from this element
			AEBusCmdData cmdData = new AEBusCmdData(cmd);
			// The element's parameter bytes follow the command byte as is, with no length prefix
			// added here.
			cmdData.WriteByteArray(param);
			if (Comm.Execute(cmdData, true) != AEBusCommStatus.OK)
			{
				//If there was an error read the data, just log something that will be obvious in the log file that something went wrong
				return new byte[1] { 0xFF };
			}

			//Parse the return bytes per the element specifications
			byte[] data = new byte[cmdData.ReceivedDataLength];
			Array.Copy(cmdData.ReceivedData, data, data.Length);
			return data;
		}

		protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
		{
			// The switch matches on Type.Name, so only these six primitive names are accepted. Any
			// other type, including signed byte or double, throws.
			switch (type.Name)
			{
				// BitConverter reads in the machine's byte order, little-endian on Windows, so
				// multi-byte fields must arrive least significant byte first.
				case "Byte": return data[startIndex].ToString();
				case "UInt16": return BitConverter.ToUInt16(data, startIndex).ToString();
				case "UInt32": return BitConverter.ToUInt32(data, startIndex).ToString();
				case "Int16": return BitConverter.ToInt16(data, startIndex).ToString();
				case "Int32": return BitConverter.ToInt32(data, startIndex).ToString();
				case "Single": return BitConverter.ToSingle(data, startIndex).ToString();
				default: throw new Exception("Invalid Type");
			}
		}

		protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
		{
			decimal realValue = (decimal)BitConverter.ToUInt16(data, startIndex);
			// With the HALO feature the power is sent in tenths of a watt, so a raw 1234 logs as
			// 123.4. Without it the raw count is logged as watts.
			if (Features.HALO)
			{
				return (realValue / 10).ToString();
			}
			return realValue.ToString();
		}

		protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
		{
			// Impedance is a signed 32-bit value in hundredths of an ohm; e.g. raw -2550 logs as
			// -25.5.
			return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
		}

		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			List<UInt16> codeList = new List<UInt16>();
			// The loop stops at Length - 1, so an odd trailing byte is dropped. For example, 5
			// bytes give two codes.
			for (int i = 0; i < data.Length - 1; i += 2)
			{
				codeList.Add(BitConverter.ToUInt16(data, i));
			}
			// An empty or one-byte array yields no codes and is logged as "None".
			if (codeList.Count > 0)
			{
				return String.Join(" ", codeList);
			}
			return "None";
		}

		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			// Temperatures are signed tenths of a degree; e.g. raw 0xFF38 (-200) logs as -20.
			decimal decimalTemp = (decimal)(BitConverter.ToInt16(data, startIndex));
			decimalTemp /= 10.0M;
			return String.Format("{0}", decimalTemp);
		}
		#endregion

		#region GetProcessStatus Implementations
		public override int GetOutputIsOn(ref bool on)
		{
			byte[] statusData;
			int i = GetProcessStatus(out statusData);
			if (i == AEBusCommStatus.OK)
			{
				// Bit 5 of the first process-status byte is the output-on flag; e.g. 0x20 or 0x3F
				// reads as on, 0x1F as off. The flag is written only when the status read
				// succeeds, so on a failed read the caller's value stays as it was.
				on = ((statusData[0] >> 5 & 1) == 1);
			}
			return i;
		}
		#endregion

		#region ISmithChart Members
		public virtual void SetupSmithChartPlots()
		{
			// The plot list is cleared first so that repeated setup calls do not add duplicate
			// plots.
			SmithChartPlots.Clear();
			SmithChartPlots.Add(new SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValues, 50, 0));
		}

		public virtual int GetSmithChartValues(ref float real, ref float imaginary)
		{
			try
			{
				// Impedance is read here as Int32 at offset 0, as the monitor getters read the
				// same snapshot entries. Any missing key or short array lands in the
				// catch and returns -1.
				real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
				imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
				return AEBusCommStatus.OK;
			}
			catch
			{
				return -1;
			}
		}
		#endregion

		#region IMonitor Members
		protected virtual void SetupMonitorVariables()
		{
			// The frequency axis is centred on the midpoint of the tuning range, in kHz. For
			// example, a range of 1,800,000 to 2,200,000 Hz gives 2000.
			int freqMiddle = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000; //The By 1000 is to get to KHz which is what we use for monitoring
			MonitorVariables.Clear();
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, System.Drawing.Color.Red, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, System.Drawing.Color.Orange, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, System.Drawing.Color.Green, 1));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, System.Drawing.Color.Blue, 1));
			// This line's own unit label is kHz, but MonitorGetFrequency returns the raw UInt32
			// from the snapshot with no scaling applied.
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freqMiddle, 150, MonitorGetFrequency, System.Drawing.Color.Orchid, 1));
			// The final argument of 0.01 here and on the next line matches the
			// hundredths-of-an-ohm scale of the impedance values.
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, System.Drawing.Color.Pink, 0.01));
			MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, System.Drawing.Color.SaddleBrown, 0.01));
		}

		public virtual int MonitorGetForwardPower(ref float value)
		{
			// Each getter returns -1 and leaves the value untouched when the snapshot does not yet
			// hold its variable, so a missing point never shows up as zero.
			if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
				if(Features.HALO)
				{
					// With the HALO feature the power is in tenths of a watt; e.g. raw 5000 plots
					// as 500 W.
					value /= 10;
				}
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetReflectedPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
				if (Features.HALO)
				{
					value /= 10;
				}
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetDeliveredPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
				if (Features.HALO)
				{
					value /= 10;
				}
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetSetpoint(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
			{
				value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
				if (Features.HALO)
				{
					value /= 10;
				}
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetFrequency(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Frequency))
			{
				value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetRealImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
			{
				// The 32 bits are read as signed hundredths of an ohm; e.g. raw 2500
				// plots as 25.00 ohms.
				value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
				return AEBusCommStatus.OK;
			}
			return -1;
		}

		public virtual int MonitorGetReactiveImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
			{
				value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
				return AEBusCommStatus.OK;
			}
			return -1;
		}
		#endregion

		#region IDataLogging Members

		public virtual int DDSClockFrequency
		{
			get
			{
				// The DDS clock is fixed at 396 MHz for this model.
				return 396000000;
			}
		}
		#endregion

		#region IPowerOnOff Members
		public virtual int Off()
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x01);
			return Comm.Execute(cmd, true);
		}

		public virtual int On()
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x02);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IControlMode Members
		public virtual int SetRegulationMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x03);
			cmd.WriteByte(mode);
			int status = Comm.Execute(cmd, true);
			if (status == AEBusCommStatus.OK)
			{
				// The cached RegulationMode is updated only after the unit accepts the command, so
				// the cache never runs ahead of the device.
				RegulationMode = mode;
			}
			return status;
		}
		#endregion

		#region IPowerLimits Members

		public virtual int SetUserPowerLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x04);
			cmd.WriteUShort(limit);
			int status = Comm.Execute(cmd, true);
			if (status == AEBusCommStatus.OK)
			{
				// MaxPower follows the user power limit only when the write succeeds.
				MaxPower = limit;
			}
			return status;
		}

		public virtual int SetUserReflectedLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x05);
			cmd.WriteUShort(limit);
			int status = Comm.Execute(cmd, true);
			if (status == AEBusCommStatus.OK)
			{
				ReflectedPowerLimit = limit;
			}
			return status;
		}

		public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x06);
			cmd.WriteUShort(limit);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IGeneratorStandardMisc
		/// <summary>
		/// Resets factory defaults
		/// </summary>
		/// <returns></returns>
		public virtual int RestoreFactoryDefaults()
		{
			// The command is sent only after the user confirms. Answering No returns OK, so
			// declining is not reported as an error.
			if (AEMessageBox.Show("Restore Factory Defaults?", MessageButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
			{
				AEBusCmdData cmd = new AEBusCmdData(0x07);
				// Command 0x07 carries a 16-bit zero as its parameter.
				cmd.WriteShort(0);
				int status = Comm.Execute(cmd, true);
				if (status == AEBusCommStatus.OK)
				{
					// OnResetting runs only after a successful restore, since the unit's settings
					// change.
					this.OnResetting();
					AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
				}
				return status;
			}
			return AEBusCommStatus.OK;
		}
		#endregion

		#region ISetpoint Members
		/// <summary>
		/// Sets the setpoint (in watts)
		/// </summary>
		/// <param name="setpoint">power (watts)</param>
		/// <returns></returns>
		public virtual int SetSetpoint(UInt16 setpoint)
		{
			AEBusCmdData cmd = new AEBusCmdData((byte)0x08);
			cmd.WriteUShort(setpoint);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetMaxExternalFeedbackValue(UInt16 value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x09);
			cmd.WriteUShort(value);
			// The trailing zero byte is part of this command's fixed data layout.
			cmd.WriteByte(0); //IGeneratorStandardExternalFeedback data
			int status = Comm.Execute(cmd, true);
			if (status == AEBusCommStatus.OK)
			{
				MaxExternalLimit = value;
			}
			return status;
		}
		#endregion

		#region IGeneratorStandardControlMode
		/// <summary>
		/// Control Mode
		/// 0: Setpoint, Forward Power
		/// 1: Setpoint, Delivered Power
		/// 2: External Feedback
		/// 3: User Interface, Forward Power
		/// 4: User Interface, Delivered Power
		/// </summary>
		/// <returns></returns>
		public virtual int SetControlMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x0E);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IGeneratorStandardRecipe
		/// <summary>
		/// Gets or sets the number of steps in the recipe.  
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="NumSteps"></param>
		/// <returns></returns>
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			// Command 0x15 takes four header bytes: the recipe, a scope byte (0 for the whole
			// recipe, 1 for a step), the step index, and a field selector. The value follows as a
			// 32-bit int. Here the header selects recipe field 0, the step count.
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			cmd.WriteInt(NumSteps);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the number of iterations in the recipe
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="NumIterations"></param>
		/// <returns></returns>
		public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			// Recipe field 1 is the iteration count. The step byte is 0 because this is a
			// recipe-level field.
			cmd.WriteByte(0x01);
			cmd.WriteInt(NumIterations);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the type of the specified step in the recipe
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="stepType"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			// Scope 1 addresses a single step. The field selector below picks what is written: 0
			// type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6
			// frequency.
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x00);
			cmd.WriteInt(stepType);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the duration of the step in milliseconds
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="duration"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x01);
			cmd.WriteInt(duration);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the setpoint for the step in the recipe
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="setpoint"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x02);
			cmd.WriteInt(setpoint);
			return Comm.Execute(cmd, true);
		}


		/// <summary>
		/// Gets or sets the ramping mode in the recipe step
		/// 0: Ramp
		/// 1: Step
		/// 2: Jump
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="rampMode"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x03);
			cmd.WriteInt(rampMode);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the ramping rate in the recipe step
		/// 0: Fast (as fast as possible while complying with many regulation and under-shoot protections)
		/// 1, 2, 3, 4, 5: Progressively Slower ramp rate values
		/// 6: Fastest in feed forward mostly. If regulation issue, then slowest in feedback for first step
		/// *Personal recommendation, leave at fast when setpoint ramping, ignition, etc
		/// However if there is known issues of overshoot at turn on, then use the recipe ramp rate to override the slope to something closer to a perfect square for that first step
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="rampRate"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x04);
			cmd.WriteInt(rampRate);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the frequency mode in the recipe step
		/// 0: Run at Tuned Frequency
		/// 1: Run at Set Frequency
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="freqMode"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x05);
			cmd.WriteInt(freqMode);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the set frequency in the recipe step
		/// </summary>
		/// <param name="recipe"></param>
		/// <param name="step"></param>
		/// <param name="frequency"></param>
		/// <returns></returns>
		public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x01);
			cmd.WriteByte(step);
			cmd.WriteByte(0x06);
			cmd.WriteInt(frequency);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IGeneratorPulsingMode
		/// <summary>
		/// Gets or sets the pulse mode
		/// 1: Master
		/// 2: Slave
		/// 3: Single
		/// 4: Standalone
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseMasterSlaveMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			// Command 0x1A takes a 16-bit sub-command and then a 32-bit value. Here that is the
			// UShort mode plus a zero high word, and the cached mode is updated only on success.
			cmd.WriteShort(0x01);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);
			int status = Comm.Execute(cmd, true);
			if (status == AEBusCommStatus.OK)
			{
				PulseMasterSlaveMode = mode;
			}
			return status;
		}

		/// <summary>
		/// Gets or sets the signal on output connector
		/// 0: Generator On
		/// 1: Pulse
		/// </summary>
		/// <param name="onOff"></param>
		/// <returns></returns>
		public virtual int SetPulseSyncOutput(ushort onOff)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x02);
			cmd.WriteUShort(onOff);
			cmd.WriteShort(0x00);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the sync input delay time (in microseconds) when Master/Master and Master/Slave are being used
		/// </summary>
		/// <param name="delay"></param>
		/// <returns></returns>
		public virtual int SetPulseSyncInputDelay(uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x04);
			// The delay already fills the 32-bit value, so no padding word follows it.
			cmd.WriteUInt(delay);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the state of the pulse memory mode
		/// 0: Off
		/// 1: On
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseMemoryMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x05);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets whether or not the pulse explicit enable needs to be high in order to run pulses.
		/// When disabled (default), the pulse ENABLE line or the Setpoint pulsing values can start the pulsing process
		/// When the pulse explicit enable is used, the pulse ENABLE line must be enabled (high) in order to run pulses.  
		/// Turning off Explicit Enable will cause pulses to stop.  
		/// 0: Off
		/// 1: On
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseExplicitEnableMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			// This method writes the sub-command as UShort where others write Short. For 0x06 both
			// produce the same two bytes.
			cmd.WriteUShort(0x06);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// State of the software pulsing enable, enable will stop pulsing
		/// </summary>
		/// <param name="enabled"></param>
		/// <returns></returns>
		public virtual int SetPulseEnabled(Boolean enabled)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x07);
			// True is sent as 1 and false as 0.
			cmd.WriteUShort(Convert.ToUInt16(enabled));
			cmd.WriteShort(0x00);
			return Comm.Execute(cmd, true);
		}

		//This setting actually has nothing to do with what the name suggests.  This is the legacy name for ArcMode.  The name was kept for backwards compatibility, but this setting has NOTHING to do with the pulse modes set in other functions
		/// <summary>
		/// Gets or sets the state of pulse arc management
		/// 0: Off
		/// 1: On
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseArcManagementMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x08);
			cmd.WriteUShort(mode);
			cmd.WriteShort(0x00);
			int returnVal = Comm.Execute(cmd, true);
			if (returnVal == AEBusCommStatus.OK)
			{
				// PulseArcMode is cached only when the unit accepts the change.
				PulseArcMode = mode;
			}
			return returnVal;
		}

		/// <summary>
		/// Gets or sets the slave maximum on time timeout in microseconds
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public virtual int SetSlaveMaxOnTime(uint time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteShort(0x09);
			cmd.WriteUInt(time);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the signal on output connector's mode
		/// 0: Generator On
		/// 1: Sync In Matching
		/// </summary>
		/// <param name="mode"></param>
		/// <returns></returns>
		public virtual int SetPulseSyncOutputMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x0A);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0x00);
			return Comm.Execute(cmd, true);
		}

		/// <summary>
		/// Gets or sets the generator output duty cycle for non master pulsing when max on time is used
		/// </summary>
		/// <param name="cycle"></param>
		/// <returns></returns>
		public virtual int SetPulseSlaveDutyCycle(uint cycle)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1A);
			cmd.WriteUShort(0x0B);
			cmd.WriteUInt(cycle);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IGeneratorStandardActiveRecipe
		/// <summary>
		/// Gets or sets the ActiveRecipe when recipes are active
		/// </summary>
		/// <param name="ActiveRecipe"></param>
		/// <returns></returns>
		public virtual int SetActiveRecipe(UInt16 ActiveRecipe)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1C);
			cmd.WriteUShort(ActiveRecipe);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region ISetPointRamping Members
		public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1F);
			// With no sub-command word, the three values are sent as mode, ramp up and ramp down.
			// SetRampMemoryMode below reuses 0x1F, with 0x02 in the first word and zeros as
			// padding.
			cmd.WriteUShort(mode);
			cmd.WriteUShort(up);
			cmd.WriteUShort(down);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetRampMemoryMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x1F);
			cmd.WriteUShort(0x02);
			cmd.WriteUShort(mode);
			cmd.WriteUShort(0x00);
			cmd.WriteUShort(0x00);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region ICEXControl Members
		public virtual int SetCexPhaseOffset(ushort PhaseOffset)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x20);
			// The zero byte selects the phase-offset item within command 0x20.
			cmd.WriteByte(0x00);
			cmd.WriteUShort(PhaseOffset);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IArcConfiguration Members
		public virtual int SetArcSuppressionTime(ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			// Command 0x24 takes a selector byte and then a 16-bit value. Selector 0x09 resets the
			// cumulative arc count and carries a zero value.
			cmd.WriteByte(0x00);
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcInitialDelayTime(ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x01);
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcSetpointDelayTime(ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x02);
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcNumberOfAttempts(ushort attempts)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x03);
			cmd.WriteUShort(attempts);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x04);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcExternalInputMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x05);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcRFPowerLatchState(ushort state)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x06);
			cmd.WriteUShort(state);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcOutputSignalControl(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x07);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectionCoefficientWindow(ushort window)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x08);
			cmd.WriteUShort(window);
			return Comm.Execute(cmd, true);
		}

		public virtual int ResetCumulativeArcEvents()
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x09);
			cmd.WriteUShort(0x00);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcGammaDetectionMode(ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x0A);
			cmd.WriteUShort(mode);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetArcReflectedPowerThreshold(ushort threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x24);
			cmd.WriteByte(0x0B);
			cmd.WriteUShort(threshold);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetTuningTimeoutValue(uint timeout)
		{
			// This method also sends command 0x20, with a 32-bit value and no selector byte.
			AEBusCmdData cmd = new AEBusCmdData(0x20);
			cmd.WriteUInt(timeout);
			return Comm.Execute(cmd, true);
		}

		#endregion

		#region IWatchdog Members
		public virtual int SetWatchdogTimer(ushort timer)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x27);
			cmd.WriteByte(0x00);
			cmd.WriteUShort(timer);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region INetwork Members
		public virtual int SetAEBusTimeOut(ushort time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x28);
			cmd.WriteUShort(time);
			return Comm.Execute(cmd, true);
			
		}
		#endregion

		#region IFrequencyBasic Members
		public virtual int SetMinimumTuningFrequency(uint freq)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x2C);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetMaximumTuningFrequency(uint freq)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x2D);
			cmd.WriteUInt(freq);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetTuningStartFrequency(uint frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x2E);
			cmd.WriteUInt(frequency);
			return Comm.Execute(cmd, true);
		}

		public virtual int SetFrequencyMode(byte mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x30);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IFrequencyManagementAdvanced Members
		public virtual int SetRetuningThreshold(uint threshold)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x3A);
			cmd.WriteUInt(threshold);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IIgnitionMode Members
		public virtual int SetTuneDelay(uint time)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x3c);
			cmd.WriteUInt(time);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IFixedFrequency Members
		public virtual int SetFixedFrequency(uint frequency)
		{
			AEBusCmdData cmd = new AEBusCmdData(0x3D);
			cmd.WriteUInt(frequency);
			return Comm.Execute(cmd, true);
		}
		#endregion

		#region IGeneratorStandardMisc
		public virtual int Reset()
		{
			// Only a Yes answer goes ahead with the reset. OnResetting then starts the checks that
			// watch for the unit to reconnect.
			if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
			{
				AEBusCmdData cmd = new AEBusCmdData(0x42);
				// The reset command carries the single byte 0xAA.
				cmd.WriteByte(0xAA);
				int returnValue = Comm.Execute(cmd, true);

				//If the reset was successfull, start the testing methods to see if it reconnects
				if (returnValue == AEBusCommStatus.OK)
				{
					this.OnResetting();
				}
				return returnValue;
			}
			return AEBusCommStatus.OK;
		}
		#endregion

		#region ILocking Members
		public override int Unlock()
		{
			// OnUnlocked is raised only when the unlock at level 4 succeeds.
			int returnValue = this.UnlockAdvanced(4);
			if (returnValue == AEBusCommStatus.OK)
			{
				this.OnUnlocked();
			}
			return returnValue;
		}
		#endregion

		#region ISerialPort
		public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
		{
			var cmd = new AEBusCmdData(0x45);
			// The first data byte is always 0x01, so the serialPort argument is never sent. Only
			// address, rate and interface reach the unit.
			cmd.WriteByte(0x01);
			cmd.WriteByte(address);
			cmd.WriteByte(rate);
			cmd.WriteByte(serialInterface);
			return Comm.Execute(cmd, true);
		}
		#endregion

	}
}
