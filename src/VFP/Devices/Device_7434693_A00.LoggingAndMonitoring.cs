/*
 * Reads and formats device data for logging, the live monitor and the Smith chart. Logging data
 * comes from a bus command sent through Comm, or from the Full entry of the Snapshot collection
 * when UseTimedSnapshotForLogging is set. The LoggingParseVarData_ methods then turn byte ranges
 * of that data into text, scaling tenths and hundredths as decimal. The two Setup methods rebuild
 * the SmithChartPlots and MonitorVariables lists, wiring in getter delegates that each read one
 * SnapshotVars entry of the same Snapshot. Those getters return 0 on success and -1 on a missing
 * entry or a failed read, and the power getters divide by 10 when Features.HALO is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434693_A00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Input.ISetpoint, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.Network.INetwork, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningMode, Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencySkip, Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, Forms.Configuration.Frequency.IContinuousSweep, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, Forms.Configuration.Pulsing.IPulsingRamp, Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IPSyncExpectedParameters, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IPulseModulation, Forms.Configuration.Pulsing.IPulseBoost, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, Forms.Configuration.AutoStability.IAutoStability, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsingFinalOutput, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.ReflectedPower.IReflectedPowerTimer, Forms.Configuration.CEX.ICexControl, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.General.IUnlockedFaultLatchState, Forms.Configuration.General.ISetpointConfigDualPulsingControl, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, Forms.Configuration.SyncTech.ISyncTech, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.ICustomerInternalDataLogging, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC, Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.Thermistor.IAmbientControlThermistor, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanOperation4, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IDCVoltageOffsetCalibration, Forms.Technical.DCSection.IDCCurrentOffsetCalibration, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.DataLogging.IDataLogging, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton
    {
        // When true, LoggingGetVarData_Snapshot sends no bus command and hands back the stored
        // Full snapshot entry instead.
        public bool UseTimedSnapshotForLogging { get; set; } = false;        // This is used to log all of the data from a periodic process, which is an alternate to polling for the values.

        // Returns the raw bytes that the LoggingParseVarData_ methods pick apart by offset. With
        // timed snapshots enabled it reads the stored Full entry; otherwise it sends a snapshot
        // request and returns a copy of the reply.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            //  Using above reference to indicate LoggingParseVarData_Xxx are used in combination with this.  Seaches can find it.
            if (UseTimedSnapshotForLogging)
            {
                // No bus command is sent on this path, so the result is whatever the Full entry
                // holds at the moment of the call.
                return Snapshot[SnapshotVars.Full];
            }

            AECommLibrary.AEBusCmdData setpointCmd = null;
            // The request differs by mode: in AE mode SnapshotData is itself the command byte,
            // while in the other mode it is written as a sub-command byte after the CmdGrp5 group
            // command.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                setpointCmd = new AECommLibrary.AEBusCmdData((byte)AEBusCmd.SnapshotData);
            }
            else
            {
                setpointCmd = new AECommLibrary.AEBusCmdData((byte)VFGBusCmd.CmdGrp5);
                setpointCmd.WriteByte((byte)VFGBusCmdGrp5.SnapshotData);
            }
            // Any nonzero result from Execute counts as failure and yields the one-byte array {
            // 0xff } rather than an exception or null, so a parser that reads at an offset past
            // byte 0 of that array will throw.
            if (Comm.Execute(setpointCmd, true) != 0)
                return new byte[] { 0xff };

            // Only the first ReceivedDataLength bytes are copied, giving an array sized to the
            // reply itself.
            var result = new byte[setpointCmd.ReceivedDataLength];
            Array.Copy(setpointCmd.ReceivedData, result, result.Length);
            return result;
        }

        // Generic fetch for a value reached by a single command byte plus optional parameter
        // bytes; failure handling and copying follow the same rules as the snapshot request.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            var setpointCmd = new AECommLibrary.AEBusCmdData(cmd);
            setpointCmd.WriteByteArray(param);          //  Broadcast address is used for most Standard data logging.
            if (Comm.Execute(setpointCmd, true) != 0)
                return new byte[] { 0xff };

            var result = new byte[setpointCmd.ReceivedDataLength];
            Array.Copy(setpointCmd.ReceivedData, result, result.Length);
            return result;
        }

        // Converts one fixed-width value at startIndex into text, picking the width from the CLR
        // type name, so callers pass typeof(byte), typeof(ushort) and so on. BitConverter reads in
        // the host's byte order: on a little-endian machine the bytes 0x34, 0x12 read as UInt16
        // give 4660.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            //  This is only used for things like Byte, UInt16, UInt32.
            //  Fancier types are parsed on a case by case basis.

            switch (type.Name)
            {
                // The Byte case reads exactly one byte, without BitConverter.
                case "Byte"     : return data[startIndex].ToString();
                case "UInt16"   : return BitConverter.ToUInt16(data, startIndex).ToString();
                case "UInt32"   : return BitConverter.ToUInt32(data, startIndex).ToString();
                case "Int16"    : return BitConverter.ToInt16(data, startIndex).ToString();
                case "Int32"    : return BitConverter.ToInt32(data, startIndex).ToString();
                case "Single"   : return BitConverter.ToSingle(data, startIndex).ToString();
                // Any other type, such as Int64 or Double, throws here, and a startIndex too close
                // to the end of data for the chosen width throws inside BitConverter.
                default: throw new Exception("Invalid Type");
            }
        }

        // Same decoding as LoggingParseVarData_Standard, but the value is widened to decimal and
        // multiplied before formatting, so the text carries the multiplier's scale: a UInt16 of
        // 250 with multiplier 0.1 gives 25.0.
        protected virtual string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
        {
            decimal temp;

            switch (type.Name)
            {
                case "Byte"     : return data[startIndex].ToString();
                case "UInt16"   : temp = BitConverter.ToUInt16(data, startIndex); break;
                case "UInt32"   : temp = BitConverter.ToUInt32(data, startIndex); break;
                case "Int16"    : temp = BitConverter.ToInt16(data, startIndex); break;
                case "Int32"    : temp = BitConverter.ToInt32(data, startIndex); break;
                // The float-to-decimal cast throws OverflowException for NaN, infinities and
                // magnitudes beyond the decimal range, and keeps at most seven significant digits
                // of the float.
                case "Single"   : temp = (decimal)BitConverter.ToSingle(data, startIndex); break;
                default: throw new Exception("Invalid Type");
            }
            // decimal.ToString uses the current culture, so the decimal separator in the logged
            // text follows the machine's regional settings; the same holds for the other parsers
            // here.
            return (temp * multiplier).ToString();
        }

        // Power words are unsigned 16-bit. With Features.HALO set, the raw value is treated as
        // tenths, so 1234 becomes 123.4; otherwise it is printed unchanged.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            var temp = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (temp / 10).ToString();
            return temp.ToString();
        }

        // Impedance is a signed 32-bit count of hundredths, so negative values keep their sign:
        // 12345 becomes 123.45 and -250 becomes -2.5.
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            var temp = (decimal)BitConverter.ToInt32(data, startIndex);
            return (temp / 100).ToString();
        }

        // Reads the whole array, not a range, as consecutive 16-bit codes joined by spaces. The
        // loop bound drops an odd trailing byte, so five bytes give two codes, and an empty or
        // one-byte array produces the text None.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            var list = new List<ushort>();
            for (var i = 0; i < data.Length - 1; i += 2)
            {
                list.Add(BitConverter.ToUInt16(data, i));
            }
            if (list.Count > 0)
                return string.Join(" ", list);
            return "None";
        }

        // Temperatures are signed 16-bit tenths of a degree, so 253 gives 25.3 and negative
        // readings keep their sign.
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            var temp = (decimal)BitConverter.ToInt16(data, startIndex);
            return $"{temp / 10}";
        }

        // Applies the same tenths rule under Features.HALO as LoggingParseVarData_PowerSnapshot,
        // but reads a 32-bit unsigned field, so values above 65535 fit.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            var temp = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (temp / 10).ToString();
            else
                return temp.ToString();
        }

        // Takes the output state from bit 5 of the first process-status byte: 0x20 reads as on and
        // 0xDF as off. When GetProcessStatus reports a nonzero status, on is left unchanged and
        // that status is passed back to the caller.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] byteArray;
            var status = GetProcessStatus(out byteArray);
            if (status == 0)
            {
                on = ((byteArray[0] >> 5) & 0x01) == 1;
            }
            return status;
        }

        // Clears the plot list before adding, so a second call rebuilds the list instead of
        // duplicating it. With dual pulsing there are two plots, State 1 in red and State 0 in
        // blue; otherwise one unnamed plot uses the State 1 getter.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }

        // Reads real and reactive impedance from the snapshot as signed hundredths, so 7525
        // becomes 75.25. Any exception, such as a missing entry or an array shorter than four
        // bytes, returns -1; if only the second read fails, real has already been overwritten.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        // State 0 counterpart that reads the State0 impedance entries, with the same scaling and
        // failure behaviour as GetSmithChartValuesState1.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range, cast to int and then divided by 1000 with integer
            // truncation: MinFrequency 400000 and MaxFrequency 600500 give a midpoint of 500250,
            // then 500.
            var defaultFrequency = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clearing first lets the list be rebuilt on each call without duplicate entries.
            MonitorVariables.Clear();
            // Dual pulsing registers fourteen variables, a State 1 and a State 0 copy of each
            // power, setpoint, frequency and impedance trace; otherwise seven single traces are
            // registered. In both branches the fourth argument is true only for the forward,
            // delivered, setpoint and frequency traces of State 1 or of the single set.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, defaultFrequency, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, defaultFrequency, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, defaultFrequency, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
            }
            // In AE mode, six temperature traces are appended after whichever pulsing branch ran,
            // so they always come after the power and impedance entries in list order.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Coldplate Temp", "°C", false, 0, 10, MonitorGetColdplateTemp, Color.GreenYellow, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Water In Thermistor", "°C", false, 0, 10, MonitorGetWaterInThermistorTemp, Color.OrangeRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Water Out Thermistor", "°C", false, 0, 10, MonitorGetWaterOutThermistorTemp, Color.DarkGray, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "RF Control Temp 1", "°C", false, 0, 10, MonitorGetRFControlTemp1, Color.DarkCyan, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "RF Control Temp 2", "°C", false, 0, 10, MonitorGetRFControlTemp2, Color.DeepPink, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Ambient Thermistor", "°C", false, 0, 10, MonitorGetAmbientThermistorTemp, Color.MediumVioletRed, 1));
            }
        }

        // Each monitor getter follows one pattern: if the snapshot has the entry, it writes the
        // decoded reading into value and returns 0; otherwise it returns -1 and leaves value
        // untouched. Power readings are unsigned 16-bit and are divided by 10 under Features.HALO,
        // so 1234 becomes 123.4.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    // value is already a float at this point, so the division keeps the fraction
                    // rather than truncating.
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetForwardPower, reading the
        // ReflectedPower entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetForwardPower, reading the
        // DeliveredPower entry.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetForwardPower, reading the Setpoint
        // entry.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Frequency is passed through unscaled from an unsigned 32-bit field. A float holds
        // integers exactly only up to 16,777,216, so larger readings are rounded, to a multiple of
        // 2 up to 33,554,432 and to coarser steps beyond that.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The monitor reads the impedance as a signed 32-bit value in hundredths: 5012
                // becomes 50.12.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Reactive impedance uses the same signed hundredths as real impedance, so -1250
                // becomes -12.5.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        // The State 0 getters mirror the State 1 ones but read the State0 snapshot entries.
        // SetupMonitorVariables registers them only in its dual-pulsing branch.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetReflectedPower, reading the
        // State0ReflectedPower entry.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetDeliveredPower, reading the
        // State0DeliveredPower entry.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }

        // Same pattern and Features.HALO scaling as MonitorGetSetpoint, reading the State0Setpoint
        // entry.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
    }
}
