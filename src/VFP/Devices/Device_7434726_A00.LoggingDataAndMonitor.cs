/*
 * Pulls device variables for data logging, either from the shared timed Snapshot cache or by
 * sending a bus command through Comm, then turns the raw bytes into display strings. It also
 * reports whether RF output is on from bit 5 of the process status, and fills the Smith chart and
 * monitor lists with callbacks that read scaled values out of Snapshot. Snapshot maps SnapshotVars
 * keys to byte arrays, and every getter here reads whatever it holds at call time. Features.HALO
 * switches power values to tenths. The Setup methods clear and rebuild their lists, so they must
 * run before the lists are read and can be called again safely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AECommLibrary;
using VFP;
using VFP.Forms;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434726_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave, VFP.Forms.Technical.Thermistor.IAuxControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.ConfigFileEditor.IConfigFile
    {
        #region Logging

        // When UseTimedSnapshotForLogging is set, the cached full snapshot array is returned and
        // no bus traffic happens. Otherwise a fresh block is requested from the device. A failed
        // exchange returns the one-byte array {0xFF} instead of throwing, so callers always get a
        // non-null array.
        protected virtual byte[] LoggingGetVarData_Snapshot()
		{
			if (UseTimedSnapshotForLogging)
			{
                // Unlike the monitor getters below, this read makes no ContainsKey check before
                // indexing Snapshot.
                return Snapshot[SnapshotVars.Full];
			}
			else
			{
				// The request differs by mode: AE mode sends command 222 with no payload, while
				// any other mode sends command 219 with a single parameter byte of 7.
				AEBusCmdData cmdData;
				if (AppStatus.VFP_MODE == VFPMode.AE) cmdData = new AEBusCmdData((byte)222);
				else
				{
					cmdData = new AEBusCmdData((byte)219);
					cmdData.WriteByte(7);
				}

				// Any nonzero status from Comm.Execute counts as failure and yields the {0xFF}
				// array.
				if (Comm.Execute(cmdData, true) != 0) return new byte[] { 0xFF };

				// Exactly ReceivedDataLength bytes are copied, so the returned array's Length
				// equals the reply size. LoggingParseVarData_CodeList depends on that length to
				// count its entries.
				byte[] data = new byte[cmdData.ReceivedDataLength];
				Array.Copy(cmdData.ReceivedData, data, data.Length);
				return data;
			}
		}

		// This is the general form of the fetch above: one command byte plus any parameter bytes,
		// with the same {0xFF} result on a nonzero Execute status.
		protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
		{
			AEBusCmdData cmdData = new AEBusCmdData(cmd);
			// With the params syntax and no arguments, param is an empty array rather than null,
			// so the command byte can be sent alone.
			cmdData.WriteByteArray(param);

			if (Comm.Execute(cmdData, true) != 0) return new byte[] { 0xFF };

			byte[] data = new byte[cmdData.ReceivedDataLength];
			Array.Copy(cmdData.ReceivedData, data, data.Length);
			return data;
		}

		// The value is decoded by the short CLR type name, so typeof(ushort) matches "UInt16". Any
		// type not listed, such as SByte, UInt64, Double or Boolean, throws. BitConverter uses the
		// host byte order. On a little-endian host, bytes {0x34, 0x12} at startIndex 0 read as
		// UInt16 give "4660". It throws if fewer bytes remain after startIndex than the type
		// needs.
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
					// float.ToString() follows the current culture, so the decimal separator in
					// the logged text depends on the machine's locale.
					return BitConverter.ToSingle(data, startIndex).ToString();
				default:
					throw new Exception("Invalid Type");
			}
		}

        // Power is a 16-bit unsigned count. On HALO units it is in tenths of a watt and is divided
        // as a decimal, so there is no float rounding: raw 12345 gives "1234.5" on HALO and
        // "12345" otherwise.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal val = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO) return (val / 10).ToString();
            else               return val.ToString();
        }

        // Impedance is a signed 32-bit value in hundredths of an ohm, divided as a decimal. For
        // example, raw -1250 gives "-12.5" and raw 5000 gives "50".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)(BitConverter.ToInt32(data, startIndex)) / 100).ToString();
        }

		// The whole reply is read as consecutive 16-bit codes joined by spaces. The loop bound
		// data.Length - 1 drops an odd trailing byte. For a 5-byte array, codes come from bytes
		// 0-1 and 2-3, and byte 4 is ignored. An empty array or a one-byte array, including the
		// {0xFF} failure result, produces "None".
		protected virtual string LoggingParseVarData_CodeList(byte[] data)
		{
			List<ushort> codelist = new List<ushort>();
			for (int i = 0; i < data.Length - 1; i += 2)
			{
				codelist.Add(BitConverter.ToUInt16(data, i));
			}
			if (codelist.Count > 0) return string.Join(" ", codelist);
			else return "None";
		}
		
		// Temperature is a signed 16-bit value in tenths of a degree. Raw 235 gives "23.5" and raw
		// -25 gives "-2.5". Decimal division keeps the tenths exact.
		protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
		{
			decimal val = BitConverter.ToInt16(data, startIndex);
			return string.Format("{0}", val / 10);
		}

		// This uses the same HALO tenths rule as LoggingParseVarData_PowerSnapshot but reads an
		// unsigned 32-bit value. Raw 70000 gives "7000" on HALO and "70000" otherwise.
		protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
		{
			decimal val = BitConverter.ToUInt32(data, startIndex);
			if (Features.HALO) return (val / 10).ToString();
			else               return val.ToString();
		}
        #endregion

        #region IPowerOnOff
        // On is taken from bit 5 of the first process-status byte. For example, 0x20 or 0x3F sets
        // on to true, while 0x1F sets it to false. When GetProcessStatus returns nonzero, on is
        // left untouched and that status code is passed back to the caller.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] stat;
            int ret = GetProcessStatus(out stat);
            if(ret == 0)
            {
                byte stat0 = stat[0];
                on = ((stat0 >> 5) & 0x01) == 0x01;
            }
            return ret;
        }
        #endregion

        #region ISmithChart
        // The list is cleared first so a repeated call does not add duplicate plots. Dual-pulsing
        // units get two plots, state 1 in red and then state 0 in blue. Other units get one
        // unlabeled red plot fed by the state-1 getter.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 1", System.Drawing.Color.Red, new VFP.Forms.SmithChart.SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
                SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("State 0", System.Drawing.Color.Blue, new VFP.Forms.SmithChart.SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState0), 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("", System.Drawing.Color.Red, new VFP.Forms.SmithChart.SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValuesState1), 50, 0));
            }
        }

        // Both parts are signed 32-bit values in hundredths of an ohm, read from the start of
        // their snapshot arrays; raw 5000 becomes 50.0f. Any exception, such as a missing key or
        // an array shorter than 4 bytes, returns -1. If only the reactive read fails, real has
        // already been updated while imaginary keeps its old value.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0)) / 100.0f;
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0)) / 100.0f;
                return 0;
            }
            catch 
            {
                return -1;
            }
        }

        // This is the state-0 counterpart of GetSmithChartValuesState1, with the same hundredths
        // scaling and the same partial-update behaviour on failure.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0)) / 100.0f;
                imaginary = (BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0)) / 100.0f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        #endregion ISmithChart

        #region IMonitor
        protected virtual void SetupMonitorVariables()
        {
            // The frequency axis default is the midpoint of MinFrequency and MaxFrequency,
            // truncated to int and then integer-divided by 1000. For example, Min 1,800,000 and
            // Max 2,200,000 give (200,000 + 1,800,000) / 1000 = 2000.
            int DefaultMaxFreqAxis = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            // Clearing first makes the method safe to call again, for example after Features
            // changes, without duplicating entries.
            MonitorVariables.Clear();
            // Dual-pulsing units get 14 variables: four power traces per state on the left axis,
            // and frequency plus two impedance traces per state on the right axis. Other units get
            // the 7 single-state equivalents. Impedance entries pass .01 as the last argument
            // where the others pass 1.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), System.Drawing.Color.Red, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), System.Drawing.Color.Orange, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), System.Drawing.Color.Green, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), System.Drawing.Color.Blue, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPowerState0), System.Drawing.Color.DarkRed, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPowerState0), System.Drawing.Color.DarkOrange, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPowerState0), System.Drawing.Color.DarkGreen, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetSetpointState0), System.Drawing.Color.DarkBlue, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, DefaultMaxFreqAxis, 150, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), System.Drawing.Color.Orchid, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), System.Drawing.Color.Pink, .01));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), System.Drawing.Color.SaddleBrown, .01));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, DefaultMaxFreqAxis, 150, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetFrequencyState0), System.Drawing.Color.DarkOrchid, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedanceState0), System.Drawing.Color.Magenta, .01));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedanceState0), System.Drawing.Color.Brown, .01));
            }
            else
            {
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), System.Drawing.Color.Red, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), System.Drawing.Color.Orange, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), System.Drawing.Color.Green, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), System.Drawing.Color.Blue, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, DefaultMaxFreqAxis, 150, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), System.Drawing.Color.Orchid, 1));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), System.Drawing.Color.Pink, .01));
                MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, new VFP.Forms.Monitor.MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), System.Drawing.Color.SaddleBrown, .01));
            }
        }

        // This is the pattern shared by every monitor getter. The ContainsKey check avoids an
        // exception when the variable is not in the snapshot, in which case -1 is returned and
        // value is left unchanged. On HALO units the 16-bit raw count is in tenths, so 5005
        // becomes 500.5.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // Reflected power uses the same 16-bit read and HALO tenths scaling as forward power.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // Delivered power follows the same 16-bit and HALO tenths rule.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // The setpoint is stored like the power readings, 16-bit unsigned with HALO tenths
        // scaling, so it plots on the same left axis without conversion.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // Frequency is an unsigned 32-bit raw value with no scaling applied. Converting it to
        // float keeps every integer exactly only up to 16,777,216, so larger values round to a
        // nearby representable float.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        // Real impedance is signed hundredths of an ohm, the same encoding the Smith chart uses,
        // so raw -300 plots as -3.0.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // Reactive impedance can be negative for capacitive loads, which is why it is read as a
        // signed Int32 before the division by 100.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // The state-0 getters mirror the state-1 ones exactly but read the State0 snapshot keys.
        // They are only registered when Features.DualPulsing is set.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // Delivered power for state 0 uses the same HALO tenths scaling as the state-1 reading.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO) value = value / 10.0f;
                return 0;
            }
            return -1;
        }

        // This reads the state-0 frequency as raw unsigned 32-bit with no scaling, matching
        // MonitorGetFrequency.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }

        // This reads state-0 real impedance as signed hundredths of an ohm.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }

        // This reads state-0 reactive impedance as signed hundredths of an ohm. It returns -1 with
        // value unchanged when the key is absent.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        #endregion IMonitor
    }
}
