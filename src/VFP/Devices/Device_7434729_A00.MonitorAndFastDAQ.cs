/*
 * Reads generator data for logging, the monitor plot, the Smith chart and fast data acquisition,
 * and sends the basic control commands over the device link. The logging helpers fetch raw byte
 * replies, either the cached full snapshot or a fresh bus command, and turn slices of them into
 * display strings. The monitor and Smith chart getters read only the shared Snapshot dictionary
 * and scale its raw integers. The FastDAQ setup sizes its plots from MaxPower and the frequency
 * range, and its getters page through channels 1 to 5. When Features.HALO is set, power values are
 * divided by 10 on every path. Each command method returns the Comm.Execute code, where 0 means
 * success, and updates cached properties only on that code.
 */
namespace VFP.Devices
{
	internal partial class Device_7434729_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
	{

		// Returns the raw variable block that the logging parsers index into. When
		// UseTimedSnapshotForLogging is set it returns the cached full snapshot without touching
		// the bus; otherwise it queries the device. On a failed query it returns a one-element
		// array holding 0xFF.
		protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			if (UseTimedSnapshotForLogging)
				return Snapshot[SnapshotVars.Full];
			else
			{
				// The request shape depends on the application mode: AE mode sends command 222
				// with no payload, and any other mode sends command 219 with a single argument
				// byte of 7.
				AECommLibrary.AEBusCmdData cmd;
				if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
					cmd = new AECommLibrary.AEBusCmdData(222);
				else
				{
					cmd = new AECommLibrary.AEBusCmdData(219);
					cmd.WriteByte(7);
				}
				if (Comm.Execute(cmd, true) != 0)
					return new byte[] { 0xFF };

				// Only ReceivedDataLength bytes are copied, so the returned array holds just the
				// reply and no unused buffer space past it.
				byte[] data = new byte[cmd.ReceivedDataLength];
				System.Array.Copy(cmd.ReceivedData, data, data.Length);
				return data;
			}
		}
		// Sends any command with the given argument bytes and returns the trimmed reply. It uses
		// the same one-byte 0xFF result on failure as the snapshot reader, so callers handle both
		// the same way.
		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			AECommLibrary.AEBusCmdData c = new AECommLibrary.AEBusCmdData(cmd);
			c.WriteByteArray(param);
			if (Comm.Execute(c, true) != 0)
				return new byte[] { 0xFF };

			byte[] d = new byte[c.ReceivedDataLength];
			System.Array.Copy(c.ReceivedData, d, d.Length);
			return d;
		}
		// Chooses the BitConverter read by the simple type name, so typeof(ushort) and
		// typeof(System.UInt16) behave the same. Any type outside the six listed throws. An index
		// too close to the end of data makes BitConverter throw instead of returning a string.
		protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, System.Type type)
		{
			switch (type.Name)
			{
				case "Byte": return data[startIndex].ToString();
				case "UInt16": return System.BitConverter.ToUInt16(data, startIndex).ToString();
				case "UInt32": return System.BitConverter.ToUInt32(data, startIndex).ToString();
				case "Int16": return System.BitConverter.ToInt16(data, startIndex).ToString();
				case "Int32": return System.BitConverter.ToInt32(data, startIndex).ToString();
				case "Single": return System.BitConverter.ToSingle(data, startIndex).ToString();
				default: throw new System.Exception("Invalid Type");
			}
		}
		// Power sits in the snapshot as a 16-bit unsigned count. Decimal division keeps the tenths
		// exactly, so with HALO a raw 1234 prints as 123.4, and without HALO it prints as 1234.
		protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
		{
			decimal a = System.BitConverter.ToUInt16(data, startIndex);
			if (Features.HALO)
				return (a / 10).ToString();
			else
				return a.ToString();
		}
		// A signed 32-bit value in hundredths of an ohm, so a raw -250 prints as -2.5.
		protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
		{
			decimal a = System.BitConverter.ToInt32(data, startIndex);
			return (a / 100).ToString();
		}
		// Turns the whole array into 16-bit codes joined by spaces. The loop bound Length - 1
		// drops a trailing odd byte instead of reading past the end. An empty or one-byte array
		// gives "None". On a little-endian host the bytes 01 00 02 00 give "1 2".
		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			System.Collections.Generic.List<ushort> l = new System.Collections.Generic.List<ushort>();
			for (int i = 0; i < data.Length - 1; i += 2)
				l.Add(System.BitConverter.ToUInt16(data, i));

			if (l.Count > 0)
				return string.Join(" ", l);
			else
				return "None";
		}
		// A signed 16-bit value in tenths, so a raw -55 prints as -5.5.
		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			decimal a = System.BitConverter.ToInt16(data, startIndex);
			return string.Format("{0}", a / 10);
		}

		// Same HALO scaling as the power snapshot, but read as a 32-bit unsigned value, so totals
		// larger than 65535 do not wrap.
		protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
		{
			decimal a = System.BitConverter.ToUInt32(data, startIndex);
			if (Features.HALO)
				return (a / 10).ToString();
			else
				return a.ToString();
		}


		// Bit 5 of the first process-status byte gives the output state; for example, a status
		// byte of 0x20 yields true. On a nonzero return code, on is left as the caller passed it.
		public override int GetOutputIsOn(ref bool on)
		{
			byte[] x;
			int rc = this.GetProcessStatus(out x);
			if (rc == 0)
				on = ((x[0] >> 5) & 1) == 1;

			return rc;
		}
		// Rebuilds the plot list from scratch, so calling it again after the DualPulsing feature
		// changes does not leave duplicate plots. Single-level units get one unnamed plot fed by
		// the state 1 getter.
		public virtual void SetupSmithChartPlots()
		{
			SmithChartPlots.Clear();
			if (Features.DualPulsing)
			{
				SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 1", System.Drawing.Color.Red, GetSmithChartValuesState1, 50d, 0d));
				SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 0", System.Drawing.Color.Blue, GetSmithChartValuesState0, 50d, 0d));
			}
			else
				SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValuesState1, 50d, 0d));

		}
		// Reads the snapshot keys without a prefix, which are the same ones the monitor impedance
		// getters use, and divides by 100. A missing key or short array is caught and gives -1. In
		// that case real may already hold the new value while imaginary does not.
		public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
		{
			try
			{
				real = System.BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
				imaginary = System.BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
				return 0;
			}
			catch
			{
				return -1;
			}
		}
		// Same as the state 1 getter, but over the State0 impedance keys that the dual-pulsing
		// plot uses.
		public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
		{
			try
			{
				real = System.BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
				imaginary = System.BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
				return 0;
			}
			catch
			{
				return -1;
			}
		}
		// Centers the frequency axis on the middle of the device's frequency span. For example,
		// with a minimum of 12,000,000 and a maximum of 14,000,000, the midpoint 13,000,000
		// becomes 13000 after division by 1000.
		protected virtual void SetupMonitorVariables()
		{
			int centerFreq = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;
			// Clearing first makes the setup repeatable, so it can run again once MaxFrequency or
			// MinFrequency change.
			MonitorVariables.Clear();
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000,
													MonitorGetForwardPower, System.Drawing.Color.Red, 1));
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000,
													MonitorGetReflectedPower, System.Drawing.Color.Orange, 1));
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000,
													MonitorGetDeliveredPower, System.Drawing.Color.Green, 1));
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000,
													MonitorGetSetpoint, System.Drawing.Color.Blue, 1));
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, centerFreq, 150,
													MonitorGetFrequency, System.Drawing.Color.Orchid, 1));
			// The 0.01 factor here matches the hundredths scaling that the impedance getters apply
			// themselves.
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20,
													MonitorGetRealImpedance, System.Drawing.Color.Pink, 0.01));
			MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20,
													MonitorGetReactiveImpedance, System.Drawing.Color.SaddleBrown, 0.01));
		}
		// Each power getter returns -1 and leaves value unchanged when its snapshot key is
		// missing. Otherwise it reads a 16-bit count, which HALO divides by 10 in float, so a raw
		// 1505 gives 150.5.
		public virtual int MonitorGetForwardPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
			{
				value = System.BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
				if (Features.HALO)
					value = value / 10;
				return (0);
			}
			return (-1);
		}
		public virtual int MonitorGetReflectedPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
			{
				value = System.BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
				if (Features.HALO)
					value = value / 10;
				return (0);
			}
			return (-1);
		}
		public virtual int MonitorGetDeliveredPower(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
			{
				value = System.BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
				if (Features.HALO)
					value = value / 10;
				return (0);
			}
			return (-1);
		}
		public virtual int MonitorGetSetpoint(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
			{
				value = System.BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
				if (Features.HALO)
					value = value / 10;
				return (0);
			}
			return (-1);
		}
		// Returns the raw 32-bit frequency with no scaling, unlike the power getters.
		public virtual int MonitorGetFrequency(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.Frequency))
			{
				value = System.BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
				return (0);
			}
			return (-1);
		}
		public virtual int MonitorGetRealImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
			{
				// The impedance is read here as Int32, as the logging parser and the Smith chart
				// read the same snapshot key, divided by 100, so a raw value of 1234 gives 12.34
				// ohms.
				value = System.BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
				return (0);
			}
			return (-1);
		}
		// Uses the same Int32-in-hundredths reading as the real impedance getter above.
		public virtual int MonitorGetReactiveImpedance(ref float value)
		{
			if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
			{
				value = System.BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
				return (0);
			}
			return (-1);
		}
		// Builds the five FastDAQ channels. It picks a scope level for the power axis and for the
		// frequency axis from the unit's limits, and it picks per-channel sample types that match
		// what the getters return.
		protected override void SetupFastDAQVariables()
		{
			FastDAQVariables.Clear();
			int powerScope = 0;
			// Searches levels 0 to 19 for the first one whose ScopeLevelToValue times 10 covers
			// twice MaxPower. If none does, powerScope ends at 20. MaxPower is cached by
			// SetUserPowerLimit, so a new limit only changes this scale after this method runs
			// again.
			for (; powerScope < 20; powerScope++)
			{
				if (VFP.Tools.ScopeTools.ScopeLevelToValue(powerScope) * 10 >= this.MaxPower * 2) break;
			}
			int freqScope;
			// The span and baseline are in thousandths of the frequency unit. With a minimum of
			// 12,000,000 and a maximum of 14,000,000, range is 2000 and baseline is 12000 - 1000 =
			// 11000, which leaves half a span below the minimum.
			uint range = (this.MaxFrequency - this.MinFrequency) / 1000;
			uint baseline = ((this.MinFrequency / 1000) - (range / 2));
			for (freqScope = 0; freqScope < 20; freqScope++)
			{
				if (VFP.Tools.ScopeTools.ScopeLevelToValue(freqScope) * 10 >= range * 2) break;
			}

			// HALO power channels are declared as float because the power getters rewrite their
			// samples as floats in tenths. Other units keep the raw uint samples, and the two
			// branches also differ in the trailing range arguments.
			if (Features.HALO)
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerScope, GetForwardPowerFastDAQ, typeof(float),
												System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerScope, GetReflectedPowerFastDAQ, typeof(float),
												System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", baseline, freqScope, GetFrequencyFastDAQ, typeof(uint),
												System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float),
												System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float),
												System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
			}
			else
			{
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerScope, GetForwardPowerFastDAQ, typeof(uint),
												System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerScope, GetReflectedPowerFastDAQ, typeof(uint),
												System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", baseline, freqScope, GetFrequencyFastDAQ, typeof(uint),
												System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float),
												System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
				FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float),
												System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
			}

		}
		// Fetches a page of channel 1. With HALO, each 4-byte unsigned sample is replaced in place
		// by the float bytes of its value divided by 10, so a raw 12345 becomes 1234.5. On a
		// nonzero return code the data is left as GetFastDAQData produced it.
		public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int x = GetFastDAQData(1, page, ref data, ref maxPage);
			if (x == 0)
			{
				if (Features.HALO)
				{
					// The loop steps four bytes at a time, so it expects the page to hold whole
					// 32-bit samples.
					for (int i = 0; i < data.Length; i += 4)
					{
						float n = System.BitConverter.ToUInt32(data, i) / 10f;
						System.Array.Copy(System.BitConverter.GetBytes(n), 0, data, i, 4);
					}
				}
			}
			return x;
		}
		// Same as the forward power getter, but for channel 2.
		public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			int x = GetFastDAQData(2, page, ref data, ref maxPage);
			if (x == 0)
			{
				if (Features.HALO)
				{
					for (int i = 0; i < data.Length; i += 4)
					{
						float n = System.BitConverter.ToUInt32(data, i) / 10f;
						System.Array.Copy(System.BitConverter.GetBytes(n), 0, data, i, 4);
					}
				}
			}
			return x;
		}
		// Frequency and both gamma channels pass their pages through unchanged. Their declared
		// sample types, uint for frequency and float for gamma, describe what the device sends.
		public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(3, page, ref data, ref maxPage);
		}
		public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(4, page, ref data, ref maxPage);
		}
		public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
		{
			return GetFastDAQData(5, page, ref data, ref maxPage);
		}
		// A fixed value that is returned without querying the device.
		public virtual int DDSClockFrequency { get { return 396000000; } }
		// Off and On send their command byte with no payload and keep no local state, so the
		// output state is known only by reading it back, for example through GetOutputIsOn.
		public virtual int Off()
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x01);
			return Comm.Execute(cmd, true);

		}
		public virtual int On()
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x02);
			return Comm.Execute(cmd, true);

		}
		// RegulationMode is updated only after the device accepts the command, so the cached value
		// never gets ahead of the unit.
		public virtual int SetRegulationMode(byte mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x03);
			cmd.WriteByte(mode);
			int x = Comm.Execute(cmd, true);
			if (x == 0)
				this.RegulationMode = mode;
			return x;

		}
		// The state is written as a selector byte ahead of the mode: state 0 sends 2, state 1
		// sends 1, and any other state sends 0. Only state 0 updates State0RegulationMode; every
		// other state, including the selector-0 case, updates RegulationMode.
		public virtual int SetRegulationMode(int state, byte mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x03);
			if (state == 0)
				cmd.WriteByte(2);
			else if (state == 1)
				cmd.WriteByte(1);
			else
				cmd.WriteByte(0);

			cmd.WriteByte(mode);
			int x = Comm.Execute(cmd, true);
			if (x == 0)
			{
				if (state == 0)
					this.State0RegulationMode = mode;
				else
					this.RegulationMode = mode;
			}
			return x;

		}
		// On success, the limit is cached as MaxPower, which the FastDAQ power scope is computed
		// from.
		public virtual int SetUserPowerLimit(ushort limit)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x04);
			cmd.WriteUShort(limit);
			int x = Comm.Execute(cmd, true);
			if (x == 0)
				this.MaxPower = limit;
			return x;

		}
		// On success, the limit is cached in ReflectedPowerLimit.
		public virtual int SetUserReflectedLimit(ushort limit)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x05);
			cmd.WriteUShort(limit);
			int x = Comm.Execute(cmd, true);
			if (x == 0)
				this.ReflectedPowerLimit = limit;
			return x;

		}
		// Unlike the other limit setters, this one caches nothing locally.
		public virtual int SetUserExternalFeedbackLimit(ushort limit)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x06);
			cmd.WriteUShort(limit);
			return Comm.Execute(cmd, true);

		}
		// Asks the user first. Yes sends a first argument byte of 1, No sends 0, and Cancel
		// returns 0 without sending anything, so a cancel looks like success to the caller.
		public virtual int RestoreFactoryDefaults()
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x07);
			System.Windows.Forms.DialogResult d = VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
			if (d == System.Windows.Forms.DialogResult.Yes)
				cmd.WriteByte(1);
			else if (d == System.Windows.Forms.DialogResult.No)
				cmd.WriteByte(0);
			else
				return 0;
			// A second argument byte of 0 is always appended after the user's choice.
			cmd.WriteByte(0);
			// OnResetting and the success message run only when the device accepts the command.
			int x = Comm.Execute(cmd, true);
			if (x == 0)
			{
				this.OnResetting();
				VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
			}
			return x;

		}
		// Sends a 16-bit setpoint with no state selector, and keeps no local copy of it.
		public virtual int SetSetpoint(ushort setpoint)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x08);
			cmd.WriteUShort(setpoint);
			return Comm.Execute(cmd, true);

		}
		// Uses the same command code as the single-level overload, but adds a selector byte and a
		// 32-bit value: state 0 sends 3, state 1 sends 2, and anything else sends 1.
		public virtual int SetSetpoint(int state, uint setpoint)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x08);
			if (state == 0)
				cmd.WriteByte(3);
			else if (state == 1)
				cmd.WriteByte(2);
			else
				cmd.WriteByte(1);

			cmd.WriteUInt(setpoint);
			return Comm.Execute(cmd, true);

		}
		// A trailing 0 byte follows the value. MaxExternalLimit is updated only on success.
		public virtual int SetMaxExternalFeedbackValue(ushort value)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x09);
			cmd.WriteUShort(value);
			cmd.WriteByte(0);
			int x = Comm.Execute(cmd, true);
			if (x == 0)
				MaxExternalLimit = value;
			return x;

		}
		public virtual int SetControlMode(byte mode)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x0E);
			cmd.WriteByte(mode);
			return Comm.Execute(cmd, true);

		}
		// Both recipe setters share this command and layout: the recipe number, three argument
		// bytes, then a 32-bit value. A fourth byte of 0 here, or 1 in SetRecipeNumIterations, is
		// the only difference between them.
		public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			cmd.WriteInt(NumSteps);
			return Comm.Execute(cmd, true);
		}
		public virtual int SetRecipeNumIterations(byte recipe, int iterations)
		{
			AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
			cmd.WriteByte(recipe);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x00);
			cmd.WriteByte(0x01);
			cmd.WriteInt(iterations);
			return Comm.Execute(cmd, true);
		}

	}
}
