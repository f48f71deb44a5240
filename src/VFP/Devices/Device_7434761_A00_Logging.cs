/*
 * Part of the Device_7434761_A00 class that reads live values from the device and turns them into
 * text or numbers for logging, the Smith chart and the monitor graphs. Logging reads a raw byte
 * block, either the cached full snapshot or a fresh bus command, and the LoggingParseVarData
 * methods turn slices of it into strings with fixed scale factors. The Smith chart and monitor
 * getters instead read per-variable byte arrays from the shared Snapshot dictionary. Those getters
 * are plugged into plot and monitor-variable lists built by SetupSmithChartPlots and
 * SetupMonitorVariables, whose contents depend on Features.DualPulsing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00
    {
        /// <summary>
        /// When true, LoggingGetVarData_Snapshot serves the cached Snapshot[SnapshotVars.Full]
        /// block instead of sending a bus command for each log read.
        /// </summary>
        public bool UseTimedSnapshotForLogging
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the raw snapshot bytes for logging. On a bus error it returns the one-byte array
        /// { 0xff }, not null or an empty array, so callers always get an array back.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            // The command depends on the app mode: in AE mode the snapshot is requested through
            // the state management register with SNAP_SETS, and otherwise through GetSnapshot with
            // ACTUAL_VALUES.
            AECommLibrary.AEBusCmdData d;
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                d = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCmds.StateManagementReg);
                d.WriteByte(((byte)(AECommLibrary.StateManagementRegister.SNAP_SETS)));
            }
            else
            {
                d = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AEBusCmds.GetSnapshot);
                d.WriteByte(((byte)(AECommLibrary.SnapShotShets.ACTUAL_VALUES)));
            }
            // Any result other than NoErrors yields the { 0xff } marker, and the reply data is not
            // used.
            if (Comm.Execute(d, true) != (byte)AECommLibrary.ErrorCodes.NoErrors)
                return new byte[] { 0xff };

            // Only the first ReceivedDataLength bytes are copied, so the returned array is exactly
            // as long as the reply.
            byte[] b = new byte[d.ReceivedDataLength];
            Array.Copy(d.ReceivedData, b, b.Length);
            return b;
        }

        /// <summary>
        /// Sends command cmd with the given parameter bytes and returns the reply trimmed to
        /// ReceivedDataLength. On failure it returns { 0xff }, the same marker
        /// LoggingGetVarData_Snapshot uses.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData d = new AECommLibrary.AEBusCmdData(cmd);
            d.WriteByteArray(param);
            if (Comm.Execute(d, true) != (byte)AECommLibrary.ErrorCodes.NoErrors)
                return new byte[] { 0xff };

            byte[] b = new byte[d.ReceivedDataLength];
            Array.Copy(d.ReceivedData, b, b.Length);
            return b;
        }

        /// <summary>
        /// Formats the value of the given numeric type found at startIndex in data. BitConverter
        /// reads in the host's byte order and throws if fewer bytes than the type's size remain
        /// from startIndex.
        /// </summary>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            // The match is on the short type name, so only these six primitive types are accepted.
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
                // Any other type, for example Double or Int64, throws rather than returning a
                // string.
                default:
                    throw new Exception("Invalid Type");
            }
        }

        /// <summary>
        /// Reads a 16-bit unsigned power value. With Features.HALO set it is divided by 10 as a
        /// decimal, so a raw 12345 becomes "1234.5"; without HALO it stays "12345".
        /// </summary>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            uint value = BitConverter.ToUInt16(data, startIndex);
            return ((Features.HALO ? (decimal)value / 10 : value)).ToString();
        }

        /// <summary>
        /// Reads a signed 32-bit impedance in hundredths, so a raw 5025 becomes "50.25" and a raw
        /// -310 becomes "-3.1".
        /// </summary>
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        /// <summary>
        /// Turns the whole buffer into a space-separated list of 16-bit codes, or "None" when no
        /// full pair exists.
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> codes = new List<ushort>();

            // Steps two bytes at a time and stops before a lone trailing byte. On a little-endian
            // host, { 0x01, 0x00, 0x02, 0x00, 0x05 } gives codes 1 and 2, and the final 0x05 is
            // ignored.
            for (int i = 0; i < data.Length - 1; i = i + 2)
                codes.Add(BitConverter.ToUInt16(data, i));

            // An empty or one-byte buffer produces no codes, so the result is the literal "None".
            if (codes.Count > 0)
                return String.Join(" ", codes);
            else
                return "None";
        }

        /// <summary>
        /// Signed 16-bit value in tenths, so a raw 253 becomes "25.3" and a raw -15 becomes "-1.5".
        /// The empty-string concatenation converts the decimal to text.
        /// </summary>
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            return BitConverter.ToInt16(data, startIndex) / (decimal)10 + "";
        }

        /// <summary>
        /// Signed 16-bit phase in tenths, for example a raw -123 gives "-12.3".
        /// </summary>
        protected virtual string LoggingParseVarData_PhaseSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt16(data, startIndex) / 10).ToString();
        }

        /// <summary>
        /// Same HALO scaling as LoggingParseVarData_PowerSnapshot, but read from a 32-bit unsigned
        /// field, so a raw 100000 becomes "10000" under HALO.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            uint value = BitConverter.ToUInt32(data, startIndex);
            return ((Features.HALO ? (decimal)value / 10 : value)).ToString();
        }

        /// <summary>
        /// Reports whether the output is on, taken from bit 5 of the first process-status byte. For
        /// example 0x20 or 0x3F gives true and 0x1F gives false. The status code from
        /// GetProcessStatus is passed through unchanged.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] ProcessStatus;
            int ret = GetProcessStatus(out ProcessStatus);
            // on is written only when the status read succeeds; on any error it keeps the caller's
            // value.
            if (ret == (int)AECommLibrary.ErrorCodes.NoErrors)
                on = ((ProcessStatus[0] >> 5) & 0x01) == 0x01;
            return ret;
        }

        #region Forms.SmithChart.ISmithChart

        /// <summary>
        /// Rebuilds the Smith chart plot list from scratch, so calling it again never duplicates
        /// entries.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            // With dual pulsing, state 1 and state 0 each get a named plot. Otherwise one unnamed
            // plot is drawn from the state 1 getter alone.
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
        }

        /// <summary>
        /// Fills real and imaginary impedance for state 1 from snapshot values in hundredths, for
        /// example a raw 5025 gives 50.25.
        /// </summary>
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                // real is assigned first, so it is already updated even if the tuning-plane read
                // below fails.
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                // In tuning-plane mode the reactive part comes from
                // GetTuningPlaneReactiveImpedance for state 1 instead of the snapshot. That call's
                // code is returned, and imaginary changes only on success.
                if (PhaseAngleReadingMode == Forms.Main.Input.PhaseAngleMode.TuningPlane)
                {
                    int PhaseAngle;
                    int ret = GetTuningPlaneReactiveImpedance(1, out PhaseAngle);
                    if (ret == (int)AECommLibrary.ErrorCodes.NoErrors)
                        imaginary = (float)PhaseAngle / 100;
                    return ret;
                }
                else
                    imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)AECommLibrary.ErrorCodes.NoErrors;
            }
            catch
            {
                // Any exception while reading, for instance BitConverter given an array shorter
                // than four bytes, is reported as -1 instead of propagating to the chart.
                return -1;
            }

        }

        /// <summary>
        /// Same as GetSmithChartValuesState1, but it reads the State0 snapshot entries and asks the
        /// tuning plane for state 0.
        /// </summary>
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                if (PhaseAngleReadingMode == Forms.Main.Input.PhaseAngleMode.TuningPlane)
                {
                    int PhaseAngle;
                    int ret = GetTuningPlaneReactiveImpedance(0, out PhaseAngle);
                    if (ret == (int)AECommLibrary.ErrorCodes.NoErrors)
                        imaginary = (float)PhaseAngle / 100;
                    return ret;
                }
                else
                    imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return (int)AECommLibrary.ErrorCodes.NoErrors;
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        #region Forms.Monitor.IMonitor

        /// <summary>
        /// Rebuilds the monitor variable list. The boolean argument is true only for the delivered
        /// power, setpoint and frequency entries of state 1. The three DC entries at the end are
        /// added in both modes.
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range divided by 1000, used as the lower bound of the
            // frequency axis. For example Min 1,900,000 and Max 2,200,000 give 2,050,000, then
            // 2050; the integer division drops any remainder.
            int freq = ((int)((MaxFrequency - MinFrequency) / 2 + MinFrequency)) / 1000;
            MonitorVariables.Clear();
            // Dual pulsing adds every variable twice, once for state 1 and once for state 0, with
            // separate getters and colors.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current State 1", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage State 1", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current State 0", "Amps", false, 0, 1, MonitorGetOutputCurrentState0, Color.DarkKhaki, 0.1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage State 0", "Volts", false, 0, 10, MonitorGetOutputVoltageState0, Color.DarkGray, 1));
                // Frequency and impedance traces go on the right axis, while power, current and
                // voltage traces stay on the left.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, freq, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, freq, 150, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // Single-state mode reuses the state 1 getters with labels that carry no state
                // suffix.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Current", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Output Voltage", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, freq, 150, MonitorGetFrequency, Color.Orchid, 1));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
            // DC entries are appended after either branch, so they always come last in the list.
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Power", "Watts", false, 0, 1000, MonitorGetDCPower, Color.Red, 1));
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Voltage", "Volts", false, 0, 100, MonitorGetDCVoltage, Color.Orange, 1));
            MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "DC Current", "Amps", false, 0, 10, MonitorGetDCCurrent, Color.DarkViolet, 0.1));
        }

        /// <summary>
        /// Monitor getters return 0 and set value when their snapshot entry exists. Otherwise they
        /// return -1 and leave value untouched.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            // The key is checked but the array length is not, and there is no exception handling
            // here, so an entry shorter than the field width throws to the caller.
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // The HALO division happens on the float, so a raw 12345 becomes 1234.5.
                if (Features.HALO) value = value / 10;
                return 0;
            }
            // -1 means the snapshot has no such entry, for example before the first snapshot read
            // or when the device lacks that value.
            return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// The frequency is the raw unsigned 32-bit snapshot value with no scaling or HALO
        /// adjustment.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// The raw value is in hundredths, so 5025 becomes 50.25 ohms on the monitor. This matches
        /// the Smith chart state 1 real value.
        /// </summary>
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// The state 0 getters mirror the state 1 getters, using the State0 snapshot keys and the
        /// same scaling rules.
        /// </summary>
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO) value = value / 10;
                return 0;
            }
            return -1;
        }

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
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// DC power is read as a signed 16-bit value and passed through unscaled, with no HALO
        /// division.
        /// </summary>
        public virtual int MonitorGetDCPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCPower))
            {
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCPower], 0);
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// DC current is a signed 16-bit value in tenths, so a raw 57 gives 5.7.
        /// </summary>
        public virtual int MonitorGetDCCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCCurrent))
            {
                value = (float)BitConverter.ToInt16(Snapshot[SnapshotVars.DCCurrent], 0) / 10;
                return 0;
            }
            return -1;
        }
        #endregion
    }
}
