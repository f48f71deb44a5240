/*
 * Turns generator data into log text, live monitor traces and Smith chart points. Logging fetchers
 * either return the cached full snapshot or send one bus command through Comm.Execute and copy the
 * reply; on failure they return the one-byte array {0xFF}. The parse methods then decode
 * fixed-width values at a given offset into strings, scaled to tenths or hundredths. Monitor and
 * Smith chart getters read the shared Snapshot entries keyed by SnapshotVars and report status
 * instead of throwing. The two setup methods rebuild their lists, using a per-state layout when
 * Features.DualPulsing is set, while Features.HALO moves power readings to tenths.
 */
namespace VFP.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VFP.Forms.Logging;
    using static VFP.Forms.DataLogging.IDataLogging;
    using static VFP.Forms.DataLogging.ILoggingEvent;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.DataLogging;
    using VFP.Forms.SmithChart;
    using System.Drawing;
    using VFP.Forms.Monitor;
    using VFP.Forms.Statistics;
    using VFP.Lib;

    internal partial class Device_7434752_A00 : IDataLogging, IStatisticsDisplay, IMonitor, ISmithChart
    {  
        /// <summary>
        /// When true, snapshot logging reuses the already cached Full snapshot entry and sends no
        /// bus command.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; } = false;

        /// <summary>
        /// Returns raw snapshot bytes for the logging parsers to slice by offset.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // Timed mode reads Snapshot with its indexer rather than ContainsKey, so it relies on
            // the Full entry already being present.
            if (UseTimedSnapshotForLogging)
                return Snapshot[SnapshotVars.Full];

            AECommLibrary.AEBusCmdData aeBusCmdData;
            // The command byte and its single parameter byte depend on the application mode: 222
            // with 2 in AE mode, otherwise 219 with 16.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                aeBusCmdData = new AECommLibrary.AEBusCmdData((byte)222);
                aeBusCmdData.WriteByte(2);
            }
            else
            {
                aeBusCmdData = new AECommLibrary.AEBusCmdData((byte)219);
                aeBusCmdData.WriteByte(16);
            }

            // Any non-zero status from Comm.Execute counts as a failure, and the one-byte {0xFF}
            // array is returned instead of an exception.
            if (Comm.Execute(aeBusCmdData, true) != 0)
                return new byte[] { 0xFF };

            // Only ReceivedDataLength bytes are copied, so the result is exactly as long as the
            // reply and not as long as the receive buffer.
            byte[] buff = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, buff, buff.Length);
            return buff;
        }

        /// <summary>
        /// Same send, fail and copy pattern as the snapshot fetch, but with a caller-chosen command
        /// byte and any number of parameter bytes. An empty params array writes no parameters.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AECommLibrary.AEBusCmdData aeBusCmdData = new AECommLibrary.AEBusCmdData(cmd);
            aeBusCmdData.WriteByteArray(param);

            if (Comm.Execute(aeBusCmdData, true) != 0)
                return new byte[] { 0xFF };

            byte[] buff = new byte[aeBusCmdData.ReceivedDataLength];
            Array.Copy(aeBusCmdData.ReceivedData, buff, buff.Length);
            return buff;
        }

        /// <summary>
        /// Selects the decoder by Type.Name, so only Byte, UInt16, UInt32, Int16, Int32 and Single
        /// are accepted; any other type throws. BitConverter throws if fewer bytes remain after
        /// startIndex than the type needs, and the Single result is formatted with the current
        /// culture.
        /// </summary>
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

        /// <summary>
        /// Reads an unsigned 16-bit power value. With HALO the value is divided as a decimal, so
        /// raw 1234 gives "123.4"; without it the result is "1234".
        /// </summary>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal ret = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (ret / 10).ToString();
            else
                return ret.ToString();
        }

        /// <summary>
        /// Signed 32-bit value in hundredths, divided as a decimal so the result is exact: raw
        /// -1250 gives "-12.5".
        /// </summary>
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {           
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        /// <summary>
        /// Pairs bytes into 16-bit codes starting at index 0. The loop stops before a lone trailing
        /// byte, so 5 bytes give two codes. An empty array or a one-byte array, including the
        /// {0xFF} failure reply, yields "None".
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<UInt16>();

            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }

            // Codes are joined with single spaces, for example "3 17 250".
            if (codes.Count > 0)
                return string.Join(" ", codes);
            else
                return "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Signed 16-bit tenths; raw -45 formats as "-4.5".
            decimal value = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", value / 10);
        }

        protected virtual string LoggingParseVarData_PhaseSnapshot(byte[] data, int startIndex)
        {
            // Signed 16-bit tenths, so raw 905 gives "90.5" and raw -905 gives "-90.5".
            return ((decimal)BitConverter.ToInt16(data, startIndex) / 10).ToString();
        }

        /// <summary>
        /// Same HALO rule as the 16-bit power parser but reads 4 unsigned bytes, so raw 100000
        /// gives "10000" with HALO.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal ret = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (ret / 10).ToString();
            else
                return ret.ToString();
        }


        #region OutputEnabled Status

        /// <summary>
        /// Output state is bit 5 of the first process-status byte; for example status[0] = 0x20
        /// sets on to true. When GetProcessStatus fails, on keeps the caller's value and the error
        /// code is passed through.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] status;
            int err = GetProcessStatus(out status);
            if (0 == err)
            {
                byte statusRegisterA = status[0];
                on = ((statusRegisterA >> 5) & 0x01) == 1;
            }

            return err;
        }
        #endregion

        #region ISmithChart

        /// <summary>
        /// Clears and repopulates SmithChartPlots. Dual pulsing gives two named plots, "State 1" in
        /// red and "State 0" in blue, while single mode gives one unnamed red plot fed by the state
        /// 1 getter.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();

            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1));
            }

            // Every plot gets the same gamma function, (z - c) / (z + conj(c)), which measures
            // reflection against a complex reference c. For example, z = 50 with c = 50 gives 0,
            // and z = 0 with c = 50 gives -1.
            foreach (var plot in SmithChartPlots)
            {
                plot.GammaFunction = (z, center) =>
                {
                    var centerConj = new System.Numerics.Complex(center.Real, center.Imaginary * -1);
                    var result = (z - center) / (z + centerConj);
                    return result;
                };
            }
        }

        /// <summary>
        /// Impedance is stored as signed 32-bit hundredths, so raw 5025 plots as 50.25 ohms. Any
        /// exception, such as a missing key or a short array, returns -1. In that case real may
        /// already have been overwritten before the imaginary read failed.
        /// </summary>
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

        /// <summary>
        /// Same as the state 1 getter but reads the State0 impedance entries.
        /// </summary>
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

        /// <summary>
        /// Rebuilds MonitorVariables. Power, current and voltage go on the left axis and frequency
        /// and impedance on the right axis, with a separate State 0 copy of each when dual pulsing
        /// is on.
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // The int cast is applied before dividing by 1000, so the division is integer and
            // truncates. For example, MinFrequency 100000 and MaxFrequency 200000 give a midpoint
            // of 150000 and a default of 150, which is then used as the frequency axis minimum.
            var defaultMinFreq = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;

            MonitorVariables.Clear();

            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, System.Drawing.Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current State 1", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage State 1", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, System.Drawing.Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current State 0", "Amps", false, 0, 1, MonitorGetOutputCurrentState0, Color.DarkKhaki, .1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage State 0", "Volts", false, 0, 10, MonitorGetOutputVoltageState0, Color.DarkGray));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, defaultMinFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, defaultMinFreq, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, System.Drawing.Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Current", "Amps", false, 0, 10, MonitorGetOutputCurrent, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Output Voltage", "Volts", false, 0, 10, MonitorGetOutputVoltage, Color.DarkOrange));

                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, defaultMinFreq, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
            }
            // The three DC variables are appended after either layout, so they always come last in
            // the list.
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Power", "Watts", false, 0, 1000, MonitorGetDCPower, Color.Red));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Voltage", "Volts", false, 0, 100, MonitorGetDCVoltage, Color.Orange));
            MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "DC Current", "Amps", false, 0, 10, MonitorGetDCCurrent, Color.DarkViolet, .1));
        }

        /// <summary>
        /// Every Monitor getter follows the same rule: it returns 0 and sets value when the
        /// Snapshot key exists, otherwise it returns -1 and leaves value unchanged.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                // value is a float, so this division keeps the fraction: raw 1005 becomes 100.5.
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// The unsigned 32-bit frequency is passed through unscaled. A float holds integers exactly
        /// only up to 16777216, so larger raw values can be rounded.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Signed hundredths divided as a float; raw -310 gives -3.1.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// State 0 getters mirror the state 1 ones, reading the State0 keys with the same widths
        /// and the same HALO scaling.
        /// </summary>
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value = value / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetDCPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCPower))
            {
                // DC power and DC voltage are signed 16-bit and unscaled.
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCPower], 0);
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetDCCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCCurrent))
            {
                // The cast to float comes before dividing by 10, so raw 25 gives 2.5 rather than
                // the integer result 2.
                value = (float)BitConverter.ToInt16(Snapshot[SnapshotVars.DCCurrent], 0) / 10;
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetDCVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DCVoltage))
            {
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCVoltage], 0);
                return 0;
            }
            else
                return -1;
        }

        public virtual int MonitorGetOutputVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputVoltage))
            {
                // Output voltage is stored as a 4-byte single and read directly, with no scaling.
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputVoltage], 0);
                return 0;
            }
            else
                return -1;
        }
    }
}
