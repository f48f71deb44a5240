/*
 * Supplies the data behind the logging, Monitor, Smith chart and FastDAQ views for this device
 * class. Most readings come from the shared Snapshot dictionary, which is keyed by SnapshotVars
 * and holds raw byte arrays in host byte order. The getters decode and scale those arrays: power
 * is in tenths of a watt when Features.HALO is set, and impedance is in hundredths of an ohm. The
 * Setup methods clear and refill the MonitorVariables, SmithChartPlots and FastDAQVariables lists
 * with delegates to those getters, and use a two-state layout when Features.DualPulsing is set.
 * Logging helpers fetch either the cached full snapshot or a fresh bus reply and turn byte ranges
 * into strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AECommLibrary;
using VFP.Forms.FastDAQ;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434665_B00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Returns the raw variable block used for logging. When UseTimedSnapshotForLogging is set,
        // it returns the cached Snapshot[SnapshotVars.Full] array itself, with no bus traffic, so
        // a caller that modifies it changes the snapshot. Otherwise it sends a fresh request and
        // copies the reply.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            // The request depends on AppStatus.VFP_MODE. In AE mode it is command 222 with no
            // payload; in any other mode it is command 219 with one payload byte of 7.
            AEBusCmdData cmd;
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                cmd = new AEBusCmdData((byte)222);
            }
            else
            {
                cmd = new AEBusCmdData((byte)219);
                cmd.WriteByte(7);
            }

            // Any nonzero Execute result returns the one-byte array {255} instead of throwing. A
            // parser that reads a multi-byte value from that array throws from BitConverter.
            if (Comm.Execute(cmd, true) != 0)
                return new byte[] { 255 };

            // Only the first ReceivedDataLength bytes of ReceivedData are copied, so the returned
            // length always equals ReceivedDataLength.
            byte[] data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return data;
        }

        // Does the same exchange as the non-snapshot path of LoggingGetVarData_Snapshot, but with
        // a caller-chosen command byte. The param bytes are written after the command in the order
        // given, and failure again returns {255}.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData command = new AEBusCmdData(cmd);
            command.WriteByteArray(param);

            if (Comm.Execute(command, true) != 0)
                return new byte[] { 255 };

            byte[] data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value at startIndex by the CLR type name, using BitConverter in host byte
        // order. The result is rendered with ToString, which uses the current culture. Only the
        // six listed names are handled; any other type, such as Double or SByte, throws "Invalid
        // Type". Reading past the end of data throws.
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

        // Reads an unsigned 16-bit power count. With Features.HALO the count is in tenths, so raw
        // 1234 gives "123.4"; without it the raw count is printed as is. Decimal division keeps
        // the tenth exact, with no float rounding.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (power / 10m).ToString();
            return power.ToString();
        }

        // Reads a signed 32-bit impedance in hundredths of an ohm. Raw 5025 gives "50.25" and raw
        // -1234 gives "-12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100m).ToString();
        }

        // Reads the whole array as consecutive 16-bit codes starting at index 0. The loop bound
        // skips a trailing odd byte, so five bytes yield two codes. Codes 1001 and 1002 give "1001
        // 1002". An empty array, or the one-byte {255} failure reply from the fetch methods, gives
        // "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
                codes.Add(BitConverter.ToUInt16(data, i));

            if (codes.Count > 0)
                return string.Join(" ", codes);
            return "None";
        }

        // Reads a signed 16-bit temperature in tenths, so negative values are kept: raw -55 gives
        // "-5.5" and raw 253 gives "25.3".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temperature = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", temperature / 10m);
        }

        // Four-byte version of the snapshot power parser, with the same HALO rule. For example,
        // raw 1000005 gives "100000.5" under HALO and "1000005" without it.
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal power = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (power / 10m).ToString();
            return power.ToString();
        }

        // Reads the process status block and takes bit 5 of its first byte as the output state. A
        // status[0] of 0x20 or 0x3F gives true, and 0x1F gives false. On a nonzero result, on
        // keeps the value the caller passed in.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] status;
            int result = GetProcessStatus(out status);
            if (result == 0)
                on = ((status[0] >> 5) & 1) == 1;
            return result;
        }

        // Rebuilds SmithChartPlots from empty, so repeated calls do not duplicate entries. In dual
        // pulsing it adds a red State 1 plot and a blue State 0 plot. Otherwise it adds one
        // unnamed red plot that reads the State 1 impedance.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50d, 0d));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50d, 0d));
                return;
            }
            SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50d, 0d));
        }

        // Decodes the impedance pair in hundredths of an ohm, so 5025 and -730 give 50.25 and
        // -7.3. A missing key or an array shorter than four bytes is caught and returns -1. If
        // only the reactive read fails, real already holds its new value.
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

        // Decodes the State0 impedance entries the same way as GetSmithChartValuesState1; the
        // State 0 plot uses this getter.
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

        // Centre of the frequency range in kHz, used as the base value of the frequency traces. It
        // is half the span plus the minimum, which never exceeds MaxFrequency. For example, Min
        // 12,000,000 Hz and Max 14,000,000 Hz give 13,000,000 Hz, which becomes 13000 kHz.
        protected virtual void SetupMonitorVariables()
        {
            int centerFrequencyKHz = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            // Clears the list first, so repeated calls do not duplicate entries. With
            // Features.DualPulsing it adds fourteen variables: eight power traces on the left axis
            // and six frequency and impedance traces on the right. Each State 0 entry differs from
            // its State 1 entry only in getter and a darker colour. Otherwise it adds seven
            // single-state variables. The flag after the unit is true only for forward power,
            // delivered power, setpoint and frequency of State 1 or the single state.
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0d, 1000d, MonitorGetForwardPower, Color.Red, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0d, 1000d, MonitorGetReflectedPower, Color.Orange, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0d, 1000d, MonitorGetDeliveredPower, Color.Green, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0d, 1000d, MonitorGetSetpoint, Color.Blue, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0d, 1000d, MonitorGetForwardPowerState0, Color.DarkRed, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0d, 1000d, MonitorGetReflectedPowerState0, Color.DarkOrange, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0d, 1000d, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0d, 1000d, MonitorGetSetpointState0, Color.DarkBlue, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, centerFrequencyKHz, 150d, MonitorGetFrequency, Color.Orchid, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0d, 20d, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0d, 20d, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, centerFrequencyKHz, 150d, MonitorGetFrequencyState0, Color.DarkOrchid, 1d));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0d, 20d, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0d, 20d, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
                return;
            }

            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0d, 1000d, MonitorGetForwardPower, Color.Red, 1d));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0d, 1000d, MonitorGetReflectedPower, Color.Orange, 1d));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0d, 1000d, MonitorGetDeliveredPower, Color.Green, 1d));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0d, 1000d, MonitorGetSetpoint, Color.Blue, 1d));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, centerFrequencyKHz, 150d, MonitorGetFrequency, Color.Orchid, 1d));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0d, 20d, MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0d, 20d, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }

        // Every monitor getter follows this pattern. A missing Snapshot key returns -1 and leaves
        // value untouched; otherwise the entry is decoded from index 0. There is no try/catch, so
        // an entry too short for the read throws to the caller. For power under HALO, raw 2505
        // becomes 250.5 W.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.ForwardPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.Setpoint))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        // Passes the 32-bit frequency on unscaled. A float holds integers exactly only up to
        // 16,777,216, so larger raw values are rounded to a multiple of 2 or more.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.Frequency))
                return -1;

            value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
            return 0;
        }

        // Divides the impedance in float, so raw 5025 becomes about 50.25 with float rounding,
        // unlike the decimal result from the logging parser.
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.RealImpedance))
                return -1;

            value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
            return 0;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
                return -1;

            value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
            return 0;
        }

        // State 0 version of MonitorGetForwardPower, reading SnapshotVars.State0ForwardPower. The
        // State0 getters below mirror their State 1 versions in the same way, including the HALO
        // scaling for power.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
                return -1;

            value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
            if (Features.HALO)
                value = value / 10f;
            return 0;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0Frequency))
                return -1;

            value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
            return 0;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
                return -1;

            value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
            return 0;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (!Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
                return -1;

            value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
            return 0;
        }

        // Fixed constant returned for IFastDAQ; it is not read from the device, and an overriding
        // class can return another value.
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        // Rebuilds FastDAQVariables. powerLevel is the first level from 0 to 19 whose
        // ScopeLevelToValue times ten reaches twice MaxPower. If no level reaches it, the loop
        // exits with powerLevel at 20.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();

            int powerLevel;
            for (powerLevel = 0; powerLevel < 20; powerLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(powerLevel) * 10d >= MaxPower * 2)
                    break;
            }

            // Span and offset are whole kHz from uint division. Min 12,000,000 Hz and Max
            // 14,000,000 Hz give a 2000 kHz span and an offset of 12000 - 1000 = 11000 kHz.
            // frequencyLevel is then chosen against twice the span, in the same way as powerLevel.
            uint frequencySpanKHz = (MaxFrequency - MinFrequency) / 1000;
            uint frequencyOffsetKHz = MinFrequency / 1000 - frequencySpanKHz / 2;

            int frequencyLevel;
            for (frequencyLevel = 0; frequencyLevel < 20; frequencyLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(frequencyLevel) * 10d >= frequencySpanKHz * 2)
                    break;
            }

            // Under HALO the power channels are declared as float, because the HALO page getters
            // rewrite each sample as a float. Otherwise they stay uint as received. In both
            // layouts, frequency is uint and both gamma channels are float on the right axis, with
            // -1 and -2 in the two slots after the unit.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0d, powerLevel, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0d, powerLevel, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyOffsetKHz, frequencyLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
                return;
            }

            FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0d, powerLevel, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
            FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0d, powerLevel, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyOffsetKHz, frequencyLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
            FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
            FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
        }

        // Fetches channel 1 pages through GetFastDAQData. Only when the fetch succeeds under HALO
        // does it rewrite the page in place: each 4-byte unsigned sample in tenths becomes the
        // bytes of a float, so 15005 becomes 1500.5f. This must match the typeof(float) declared
        // in SetupFastDAQVariables.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(1, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, i) / 10f), 0, data, i, 4);
            }
            return result;
        }

        // Same as GetForwardPowerFastDAQ, but for channel 2.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(2, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, i) / 10f), 0, data, i, 4);
            }
            return result;
        }

        // Returns channel 3 unchanged, which matches the uint type declared for frequency.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Returns channel 4 unchanged; its samples are declared as float in SetupFastDAQVariables.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
    }
}
