/*
 * Supplies generator readings to the logging, monitor, Smith chart and fast-acquisition views.
 * Most live values are decoded from byte arrays in the shared Snapshot, keyed by SnapshotVars.
 * Logging instead fetches raw bytes, either the stored full snapshot or a fresh bus command, and
 * turns them into text with the LoggingParseVarData_ parsers. The Setup methods clear and refill
 * SmithChartPlots, MonitorVariables and FastDAQVariables with delegates to the getters below, so
 * those getters are called later by the views. When Features.HALO is set, power values are held in
 * tenths and divided by 10 before use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.FastDAQ;
using VFP.Forms.TuningLog;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    internal partial class Device_7434688_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Gets snapshot for logging
        /// </summary>
        /// <returns>Raw data</returns>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With UseTimedSnapshotForLogging set, the bytes already held under SnapshotVars.Full
            // are returned and no bus traffic happens; otherwise every call sends a command to the
            // generator.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AECommLibrary.AEBusCmdData a;
                // The command code depends on VFP_MODE; only the non-AE command carries a
                // parameter byte.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                    a = new AECommLibrary.AEBusCmdData(222);
                else
                {
                    a = new AECommLibrary.AEBusCmdData(219);
                    a.WriteByte(7);
                }
                // A nonzero result from Execute counts as failure; the caller then gets a
                // one-element array holding 255 instead of null, so the result is never null on
                // this path.
                if (Comm.Execute(a, true) != 0)
                    return new byte[] {
                            255};
                else
                {
                    // The copy is sized by ReceivedDataLength, so only that many bytes from the
                    // start of ReceivedData are returned, whatever the size of that buffer.
                    byte[] b = new byte[a.ReceivedDataLength];
                    Array.Copy(a.ReceivedData, b, b.Length);
                    return b;
                }
            }
        }
        /// <summary>
        /// Gets raw data from generator when logging
        /// </summary>
        /// <param name="cmd">Command code</param>
        /// <param name="param">Parameters to write</param>
        /// <returns>Raw data</returns>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            // Sends any command code with its parameter bytes written in the order given; an empty
            // params list writes an empty array. Failure gives the same one-byte {255} result as
            // the snapshot fetch.
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(cmd);
            a.WriteByteArray(param);
            if (Comm.Execute(a, true) != 0)
                return new byte[] {
                        255};
            else
            {
                byte[] b = new byte[a.ReceivedDataLength];
                Array.Copy(a.ReceivedData, b, b.Length);
                return b;
            }
        }
        /// <summary>
        /// Converts raw data to string for logging
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <param name="startIndex">Start index when converting raw data</param>
        /// <param name="type">Type of data to convert</param>
        /// <returns>String of data</returns>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // Matches on the short CLR type name, so a caller passes typeof(float) to reach the
            // "Single" case. BitConverter uses the machine's byte order, e.g. bytes {0x34, 0x12}
            // at startIndex 0 as UInt16 give 0x1234 = 4660.
            switch (type.Name)
            {
                case "Byte":
                    // Byte reads one element; the other cases read 2 or 4 bytes from startIndex,
                    // and BitConverter throws if fewer bytes than that remain.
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
                    // Numeric ToString here uses the current culture, so the decimal separator of
                    // Single values follows the machine settings.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    // Any type outside the six listed, such as Double, Int64 or Boolean, ends in a
                    // plain Exception rather than a fallback string.
                    throw new Exception("Invalid Type");
            }
        }
        /// <summary>
        /// Parses power data
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <param name="startIndex">Start index when data is being converted</param>
        /// <returns>String of data</returns>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The value is widened to decimal so the division by 10 is exact: raw 1234 gives
            // "123.4" with HALO and "1234" without.
            decimal c = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (c / 10).ToString();
            }
            else
            {
                return c.ToString();
            }
        }
        /// <summary>
        /// Parses impedance data
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <param name="startIndex">Start index when data is being converted</param>
        /// <returns>String of data</returns>
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Impedance is a signed 32-bit count of hundredths: raw -1525 gives "-15.25", raw 5000
            // gives "50".
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        // Reads consecutive 16-bit codes from index 0 in steps of 2.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> a = new List<ushort>();
            // The bound Length - 1 drops a trailing odd byte: with 5 bytes, codes come from bytes
            // 0-1 and 2-3 and byte 4 is ignored.
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                a.Add(BitConverter.ToUInt16(data, i));
            }
            // Empty or one-byte input yields "None", so the one-byte {255} failure reply from the
            // logging getters also prints "None". Otherwise codes are space-separated, e.g. "3
            // 17".
            if (a.Count > 0)
            {
                return String.Join(" ", a);
            }
            else
            {
                return "None";
            }
        }
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Temperatures are signed 16-bit tenths: raw 253 gives "25.3" and raw -15 gives
            // "-1.5".
            decimal a = (decimal)BitConverter.ToInt16(data, startIndex);
            return $"{a / 10}";
        }
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Statistics power is read as an unsigned 32-bit value, wider than the 16-bit snapshot
            // power; with HALO, raw 123456 gives "12345.6".
            decimal a = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (a / 10).ToString();
            }
            else
            {
                return a.ToString();
            }
        }
        /// <summary>
        /// Gets output on from communication
        /// </summary>
        /// <param name="on">OutputOn</param>
        /// <returns>Communication status</returns>
        /// <remarks>This function is inefficient as it does not
        /// assume that the snapshot was taken. It gets all of the process
        /// status bits to determine output on state, which requires
        /// it to send a command to the generator. The snapshot parsing
        /// method should be called instead of this when it is taken</remarks>
        public override int GetOutputIsOn(ref bool on)
        {
            // The output-on flag is bit 5 of the first process status byte: a[0] = 0x21 gives
            // (0x21 >> 5) & 1 = 1, so true; 0x40 gives 2 & 1 = 0, so false.
            byte[] a;
            int b = GetProcessStatus(out a);
            // On a failed status read, on keeps whatever value the caller passed in, and only the
            // nonzero code reports the failure.
            if (b == 0)
            {
                on = ((a[0] >> 5) & 0x01) == 1;
            }
            return b;
        }
        public virtual void SetupSmithChartPlots()
        {
            // Clearing first means a repeat call rebuilds the list instead of appending duplicate
            // plots.
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                // In dual pulsing, state 1 uses the same getter as the single plot, so the plain
                // RealImpedance and ReactiveImpedance keys hold state 1 data.
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                // In single mode there is one plot with an empty name.
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // Impedance is stored as signed hundredths of an ohm, so 5000 becomes 50.00. Any
                // exception, such as a missing key or a short array, returns -1. If the second
                // read fails, real has already been updated while imaginary keeps its old value.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                // Same decoding as state 1 but from the State0 keys; only the dual-pulsing setup
                // registers this getter.
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range divided by 1000 with integer truncation:
            // MinFrequency 1,800,000 and MaxFrequency 2,200,000 give (200,000 + 1,800,000) / 1000
            // = 2000. The frequency traces get this where the power and impedance traces get 0.
            int frequencyOffset = ((int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000);
            MonitorVariables.Clear();
            // Dual pulsing adds 14 variables, 7 per state, in darker colours for state 0. Among
            // those 14, the fourth argument is true only for the state 1 forward, delivered,
            // setpoint and frequency traces.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPowerState0), Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPowerState0), Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPowerState0), Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpointState0), Color.DarkBlue, 1));                
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, frequencyOffset, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, frequencyOffset, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequencyState0), Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedanceState0), Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedanceState0), Color.Brown, 0.01));
            }
            else
            {
                // Single mode registers the same 7 getters as state 1 in dual mode, with true in
                // the fourth argument for forward, delivered, setpoint and frequency.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, new MonitorVariable.GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, frequencyOffset, 150, new MonitorVariable.GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, new MonitorVariable.GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, 0.01));
            }
        }
        // Returns -1 and leaves value untouched when the key is absent. Otherwise it reads an
        // unsigned 16-bit value, which with HALO is tenths: 1500 becomes 150.0. Unlike the Smith
        // chart getters there is no catch, so only a missing key is turned into -1.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // Same decoding and HALO scaling as forward power, from the ReflectedPower key.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // Same decoding and HALO scaling as forward power, from the DeliveredPower key.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // The setpoint uses the same 16-bit decoding and HALO tenths as the measured powers, so
        // all four left-axis traces share one scale.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // Frequency is the full unsigned 32-bit value with no scaling. A float holds only 24 bits
        // of mantissa, so values above 16,777,216 are rounded, e.g. 20,000,001 becomes an even
        // neighbour.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }
        // Signed hundredths to ohms: raw -250 becomes -2.5.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // Same hundredths decoding as real impedance, from the ReactiveImpedance key.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // State 0 counterpart of the forward power getter, reading State0ForwardPower; it is
        // registered only in dual-pulsing setup.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // State 0 reflected power, with the same 16-bit decoding and HALO tenths.
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // State 0 delivered power, with the same 16-bit decoding and HALO tenths.
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // State 0 setpoint, with the same scaling as the state 1 setpoint.
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                {
                    value = (float)value / 10.0f;
                }
                return 0;
            }
            return -1;
        }
        // State 0 frequency, with the same unscaled 32-bit read and float rounding as state 1.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }
        // State 0 real impedance in hundredths, e.g. raw 4875 becomes 48.75.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // State 0 reactive impedance in hundredths of an ohm.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            return -1;
        }
        // A fixed constant returned on every read; nothing is queried from the generator.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
        protected override void SetupFastDAQVariables()
        {
            // Cleared first so repeated setup replaces the variables instead of adding more.
            FastDAQVariables.Clear();
            // Searches scope levels 0 to 19 for the first one where ScopeLevelToValue(level) * 10
            // reaches twice MaxPower; if no level qualifies, the loop ends with maxPowerIndex =
            // 20.
            int maxPowerIndex = 0;
            for (; maxPowerIndex < 20; maxPowerIndex++)
            {
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(maxPowerIndex) * 10 >= MaxPower * 2)
                {
                    break;
                }
            }
            // This holds the width of the range divided by 1000, not the maximum: MinFrequency
            // 1,800,000 and MaxFrequency 2,200,000 give 400.
            uint maxFrequency = (MaxFrequency - MinFrequency) / 1000;
            // The scale starts half a width below MinFrequency / 1000; with the numbers above,
            // 1800 - 200 = 1600. The subtraction is unsigned, so MinFrequency / 1000 must be at
            // least half the width, or the value wraps to a very large number in the default
            // unchecked context.
            uint minFrequency = (MinFrequency / 1000) - (maxFrequency / 2);
            int maxFrequencyIndex = 0;
            // Same level search as for power, against twice the frequency width; with a width of
            // 400, the first level whose value times 10 reaches 800 is chosen, or 20 if none does.
            for (; maxFrequencyIndex < 20; maxFrequencyIndex++)
            {
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(maxFrequencyIndex) * 10 >= (maxFrequency * 2))
                {
                    break;
                }
            }
            // HALO and non-HALO differ in the declared power type and the trailing numeric
            // arguments; the gamma entries use fixed -1 and -2 instead of computed indices.
            if (Features.HALO)
            {
                // HALO power is declared float because the HALO power getters rewrite each 4-byte
                // word as a float; the declared type and that conversion must change together.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerIndex, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerIndex, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minFrequency, maxFrequencyIndex, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // Non-HALO power is declared uint because its getter returns the raw integers
                // unchanged.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerIndex, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerIndex, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                // Frequency is uint in both branches, matching GetFrequencyFastDAQ, which passes
                // channel 3 data through unchanged.
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minFrequency, maxFrequencyIndex, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }
        public virtual int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Reads channel 1 through GetFastDAQData. Only on success with HALO is the data
            // converted in place.
            int a = GetFastDAQData(1, page, ref data, ref maxPage);
            if (a == 0 && Features.HALO)
            {
                // Each 4-byte word is read as UInt32, divided by 10 as a float and written back as
                // float bytes at the same offset, so raw 1234 becomes 123.4f. The data length must
                // be a multiple of 4, or ToUInt32 throws on the last partial word.
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return a;
        }
        public virtual int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 2, with the same in-place HALO conversion to float tenths as forward power.
            int a = GetFastDAQData(2, page, ref data, ref maxPage);
            if (a == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                }
            }
            return a;
        }
        public virtual int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 3 is returned with no conversion, so its 32-bit words reach the plot as
            // uint, matching the setup.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        public virtual int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            // Channel 4 is also returned unconverted; its FastDAQ entry declares typeof(float), so
            // the bytes are read as floats exactly as GetFastDAQData delivers them.
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
    }
}
