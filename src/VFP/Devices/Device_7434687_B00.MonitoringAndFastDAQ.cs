/*
 * Turns raw device data into values for logging, the Smith chart, the live monitor and fast data
 * capture. Logging getters fetch bytes either from the stored timed snapshot or by one bus
 * command. The parsers then turn a slice of those bytes into text. The monitor and Smith chart
 * getters read entries of the shared Snapshot dictionary, and the setup methods register them as
 * delegates in MonitorVariables, SmithChartPlots and FastDAQVariables. When Features.HALO is set,
 * power values are tenths and are divided by 10, including fast-capture pages, which are rewritten
 * in place as floats. Getters return 0 once the output is set and a nonzero status otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434687_B00 : AEDevice,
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
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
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
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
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
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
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
        // Returns the full variable block for a logging pass, either from the timed snapshot or
        // from a fresh bus reply. The parsers below index into the returned array by start offset.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // With timed snapshots on, no bus command is sent: the stored Full entry is returned
            // as it is, so logging sees the same data as the snapshot timer.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            AEBusCmdData cmdData;
            // The command byte depends on the application mode. In the other branch, a one-byte
            // argument follows the command.
            if (AppStatus.VFP_MODE == VFPMode.AE)
                cmdData = new AEBusCmdData((byte)0xde);
            else
            {
                cmdData = new AEBusCmdData((byte)0xdb);
                cmdData.WriteByte(0x7);
            }

            // A failed exchange yields a one-element array holding 0xff rather than null, so
            // callers always get an array back.
            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 0xff };

            // Only ReceivedDataLength bytes are copied, so the returned array's Length equals the
            // reply length and the caller owns its own copy.
            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return data;
        }

        // Same fetch pattern as the snapshot getter, but the caller picks the command byte and its
        // argument bytes. With no params, an empty array is written after the command.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdData = new AEBusCmdData(cmd);
            cmdData.WriteByteArray(param);
            if (Comm.Execute(cmdData, true) != 0)
                return new byte[] { 0xff };

            byte[] data = new byte[cmdData.ReceivedDataLength];
            Array.Copy(cmdData.ReceivedData, data, data.Length);
            return data;
        }

        // Formats one value of the given type starting at startIndex, using BitConverter's machine
        // byte order. The caller must ensure the slice holds enough bytes for that type, or
        // BitConverter throws.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // Matching is on the simple type name, so only these six types are accepted. For
            // example, typeof(double) or typeof(long) reaches the default case and throws.
            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();
                case "UInt16":
                    // Example: bytes 0x34 0x12 at startIndex on a little-endian host give 0x1234,
                    // printed as "4660".
                    return BitConverter.ToUInt16(data, startIndex).ToString();
                case "UInt32":
                    return BitConverter.ToUInt32(data, startIndex).ToString();
                case "Int16":
                    return BitConverter.ToInt16(data, startIndex).ToString();
                case "Int32":
                    return BitConverter.ToInt32(data, startIndex).ToString();
                case "Single":
                    // float.ToString follows the current culture, so the decimal separator in the
                    // log text can vary between machines.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }

        // Power is a 16-bit unsigned count, read as tenths of a watt when HALO is set and as whole
        // watts otherwise.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // Holding it as decimal keeps the fraction in the HALO division: 1234 becomes "123.4"
            // rather than 123.
            decimal power = BitConverter.ToUInt16(data, startIndex);
            return Features.HALO ? (power / 10).ToString() : power.ToString();
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // A signed 32-bit value in hundredths: -250 gives "-2.5" and 5075 gives "50.75". The
            // decimal division keeps both digits exact.
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        // Reads the whole array as consecutive 16-bit codes and joins them with spaces. There is
        // no start offset: decoding always begins at byte 0.
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> faultList = new List<ushort>();
            // The bound data.Length - 1 stops before a lone trailing byte, so an odd-length array
            // drops its last byte. For example, {05 00 0A 00 07} gives "5 10".
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(data, i));
            }
            // An empty or one-byte array adds no codes and prints "None".
            return faultList.Count > 0 ? string.Join(" ", faultList) : "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Signed 16-bit tenths of a degree, so below-zero readings work: -15 prints "-1.5" and
            // 253 prints "25.3".
            decimal temp = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", (temp / 10));
        }

        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Same tenths rule as the snapshot power, but from an unsigned 32-bit field, so totals
            // above 65535 fit. For example, 1000000 prints "100000" under HALO.
            decimal value = BitConverter.ToUInt32(data, startIndex);
            return Features.HALO ? (value / 10).ToString() : value.ToString();
        }


        // Derives the on/off state from the first process status byte. When the status call fails,
        // 'on' keeps the caller's value and only the nonzero status reports the failure.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;

            int status = GetProcessStatus(out data);
            if (status == 0)
            {
                // Tests bit 5 of byte 0. For example, 0x20 or 0x2F means on, and 0x1F means off.
                on = (((data[0] >> 5) & 0x01) == 0x01);
            }

            return status;
        }

        #region Smith Chart
        // Adds plots to SmithChartPlots without clearing it first, one per pulsing state in dual
        // pulsing and a single unnamed plot otherwise.
        public virtual void SetupSmithChartPlots()
        {
            if (Features.DualPulsing)
            {
                // State 1 is drawn in red and state 0 in blue, each with its own getter.
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                // Without dual pulsing, the single plot still reads the state 1 impedance entries,
                // which are the same ones the plain monitor uses.
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        // Reads real and reactive impedance from the snapshot as Int32 hundredths of an ohm. For
        // example, 5000 and -1200 give 50.0 and -12.0.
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
                // Any exception, such as a missing snapshot key or a too-short entry, becomes -1.
                // If only the reactive read fails, 'real' has already been overwritten.
                return -1;
            }
        }
        // Same as the state 1 getter but over the State0 snapshot entries, with the same -1 rule
        // and the same partial-write case.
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
        #endregion

        #region Monitor
        // Rebuilds the monitor trace list: power traces go on the left axis, and frequency and
        // impedance traces on the right.
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range converted to kHz. For example, Min 1,800,000 and Max
            // 2,200,000 give 200,000 + 1,800,000 = 2,000,000, so 2000. It is passed to the
            // frequency traces where the other traces pass 0.
            int powerAxisMax_Khz = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;

            // Clearing first means a repeat call replaces the list instead of appending duplicate
            // traces.
            MonitorVariables.Clear();
            // Dual pulsing gets fourteen traces, a state 1 and a state 0 copy of each quantity. Of
            // these, only four state 1 traces are created with the flag set to true.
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

                // Impedance traces pass 0.01 where power and frequency pass 1.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, powerAxisMax_Khz, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, powerAxisMax_Khz, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // The single-state layout has seven traces, reusing the state 1 getters.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, powerAxisMax_Khz, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        // Returns 0 with the scaled forward power, or -1 with 'value' untouched when the snapshot
        // has no such entry.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // 'value' is already a float here, so value / 10 is a float division: 1234 becomes
                // 123.4 under HALO and stays 1234 otherwise.
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            // A missing key means the snapshot has not yet captured this variable. The -1 status
            // lets the monitor skip the point instead of plotting a zero.
            return -1;
        }
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        // Same pattern as forward power: an unsigned 16-bit entry, with HALO tenths.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        // The setpoint entry follows the same unsigned 16-bit, HALO-tenths rule as the power
        // readings.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Frequency is passed through unscaled as an unsigned 32-bit count, without the
                // HALO division used for power.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // This reads 32 bits, as the Smith chart and the state-0 monitors read the same
                // kind of impedance entry as Int32 hundredths. Values are hundredths of an ohm, so
                // -250 gives -2.50 Ω.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }
        // Same hundredths-of-an-ohm rule as the real part. Negative reactance stays negative
        // because the read is signed: -1200 gives -12.0.
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        // The state 0 power getters mirror the state 1 ones over the State0 snapshot keys, with
        // the same HALO tenths scaling and the same -1 on a missing key.
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                value = (Features.HALO) ? (float)(value / 10) : value;
                return 0;
            }
            return -1;
        }
        // Raw unsigned 32-bit frequency for state 0, unscaled like the state 1 frequency.
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // Casting to float before dividing by 100 gives the same result as dividing by
                // 100f in the state 1 getters. For example, 4875 gives 48.75.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                // Reactive impedance for state 0, also in signed hundredths of an ohm.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        #endregion

        #region FastDAQ

        // Returns the fixed value 396,000,000 on every read. Being virtual, a derived device can
        // supply a different value.
        public virtual int DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }

        // Rebuilds the fast-capture variable list and derives two scale levels from the device
        // limits: one for power and one for the frequency span.
        protected override void SetupFastDAQVariables()
        {
            uint range;
            int i;
            int frequencyLevel;

            // Clearing first keeps repeated setup from stacking duplicate variables.
            FastDAQVariables.Clear();

            // Finds the first scope level among 0 to 19 whose value times 10 reaches twice
            // MaxPower. If no level does, i ends at 20 and is still used below.
            for (i = 0; i < 20; i++)
            {
                if (ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower * 2)
                {
                    break;
                }
            }

            // Width of the frequency range in kHz. For example, 1,800,000 to 2,200,000 gives 400.
            range = (MaxFrequency - MinFrequency) / 1000;

            // Same search as for power, against twice the kHz span. With a span of 400, the first
            // level whose value times 10 reaches 800 is chosen.
            for (frequencyLevel = 0; frequencyLevel < 20; frequencyLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(frequencyLevel) * 10 >= range * 2)
                {
                    break;
                }
            }

            // Under HALO, the power getters convert samples to floats, so the power variables
            // declare float. Otherwise they stay uint, and their remaining numeric arguments
            // differ from the HALO set.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                // The frequency start is the minimum in kHz less half the span. For example, 1800
                // - 400 / 2 = 1600.
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", MinFrequency / 1000 - range / 2, frequencyLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                // The gamma variables are floats on the right axis in both branches. Only two of
                // their later numeric arguments change with HALO.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // The non-HALO power variables use uint samples, matching the unconverted pages
                // from the getter.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", MinFrequency / 1000 - range / 2, frequencyLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Fetches one page of forward power samples from fast-capture channel 1. The page count
        // comes back through maxPage.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int status = GetFastDAQData(1, page, ref data, ref maxPage);
            if ((status == 0) && Features.HALO)
            {
                // This pass assumes the page length is a multiple of four, with each four bytes
                // holding one UInt32 sample.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each UInt32 sample is rewritten in place as the float bytes of its value /
                    // 10. For example, 1234 becomes 123.4f. Both types take four bytes, so the
                    // array size and sample offsets are unchanged.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, sizeof(float));
                }
            }
            return status;
        }

        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 2 holds reflected power and gets the same in-place HALO conversion to float
            // tenths.
            int status = GetFastDAQData(2, page, ref data, ref maxPage);
            if ((status == 0) && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, sizeof(float));
                }
            }
            return status;
        }
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 3 holds frequency, returned as raw bytes with no HALO conversion, matching
            // the uint type declared in setup.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 4 holds the real part of gamma, passed through unchanged, matching the float
            // type declared in setup.
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        #endregion

    }
}
