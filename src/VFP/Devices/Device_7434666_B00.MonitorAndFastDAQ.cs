/*
 * Gives this device class its data-logging readers and parsers, its output-on check, its Smith
 * chart plots, its monitor plot variables and its FastDAQ channels. The Snapshot dictionary, keyed
 * by SnapshotVars, is the shared state: the monitor and Smith chart getters decode its byte arrays
 * with BitConverter and scale them. The logging getters instead query the device through
 * Comm.Execute, and the parsing methods turn byte slices into strings. The setup methods fill
 * lists with delegates to the getters here, and Features.HALO switches power values to tenths of a
 * watt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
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
    partial class Device_7434666_B00
    {
        #region Data Logging

        /// <summary>
        /// Returns the raw snapshot bytes to log. With timed snapshots it hands back the stored
        /// Full entry without talking to the device. Otherwise it sends a snapshot command and
        /// returns exactly ReceivedDataLength bytes of the reply. On a communication error it
        /// returns the one-byte array { 0xFF } instead of null or an exception.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            // The timed path depends on Snapshot already holding a Full entry; the dictionary
            // indexer throws if the key is absent.
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                //Get the sent snapshot if not using timed snapshot
                AEBusCmdData cmd;
                // The command depends on the application mode: AE mode sends 0xDE with no payload,
                // while any other mode sends 0xDB followed by the single data byte 7.
                if (VFP.Lib.AppStatus.VFP_MODE == VFPMode.AE)
                {
                    cmd = new AEBusCmdData(0xDE);
                }
                else
                {
                    cmd = new AEBusCmdData(0xDB);
                    cmd.WriteByte(7);
                }

                if (Comm.Execute(cmd, true) != (int)VFPError.NoError)
                {
                    return new byte[] { 0xFF };
                }

                // Only the reported reply length is copied, so the result is sized to the reply
                // rather than to the receive buffer.
                byte[] returnData = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, returnData, returnData.Length);

                return returnData;
            }
        }
        /// <summary>
        /// Generic logging read: builds a command from the given byte, appends every parameter byte
        /// in order, and uses the same { 0xFF } error convention as the snapshot reader. With no
        /// params an empty array is written, so only the command byte goes out.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdObject = new AEBusCmdData(cmd);
            cmdObject.WriteByteArray(param);
            if (Comm.Execute(cmdObject, true) != (int)VFPError.NoError)
            {
                return new byte[] { 0xFF };
            }

            byte[] returnData = new byte[cmdObject.ReceivedDataLength];
            Array.Copy(cmdObject.ReceivedData, returnData, returnData.Length);

            return returnData;
        }
        /// <summary>
        /// Decodes one value of the given type at startIndex, in the machine's byte order, and
        /// returns its default ToString text. The data must hold the full width of the type from
        /// startIndex on, or BitConverter throws. Any type not listed, such as Double or UInt64,
        /// throws "Invalid Type".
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
                    // Single formats with the current culture, so the decimal separator follows
                    // the machine's settings.
                    return BitConverter.ToSingle(data, startIndex).ToString();
                default:
                    throw new Exception("Invalid Type");
            }
        }
        /// <summary>
        /// Reads a 16-bit unsigned power word. Under HALO the word counts tenths, so raw 1234
        /// becomes "123.4"; otherwise "1234" is returned as is. Decimal division keeps the tenth
        /// exact.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal num = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
                return (num / 10).ToString();
            else
                return num.ToString();
        }
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The 32-bit signed word counts hundredths of an ohm: raw -2575 gives "-25.75".
            // Decimal keeps both places exact, unlike the float math in the Smith chart getters.
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        /// <summary>
        /// Splits the buffer into consecutive 16-bit codes and joins them with spaces. The loop
        /// bound drops a trailing odd byte, so 5 bytes give two codes. An empty or one-byte buffer
        /// yields "None".
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            if (codes.Count > 0)
            {
                return string.Join(" ", codes);
            }
            return "None";
        }
        /// <summary>
        /// The signed 16-bit word counts tenths, so negatives work: raw -35 becomes "-3.5".
        /// </summary>
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal num = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", num / 10);
        }
        /// <summary>
        /// Same tenths rule as the power snapshot parser, but over a 32-bit unsigned word, so
        /// larger accumulated values fit.
        /// </summary>
        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal num = BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
                return (num / 10).ToString();
            else
                return num.ToString();
        }

        #endregion Data Logging

        #region IOutputEnabled Members

        /// <summary>
        /// Gets the on state of the output.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            int error;
            byte[] processStatus;

            // The status query must succeed before the reply is read. On failure `on` keeps the
            // caller's value and only the error code comes back.
            error = GetProcessStatus(out processStatus);

            if (error == (int)VFPError.NoError)
            {
                // Output-on is bit 5 of the first status byte: 0x20 or 0x3F gives true, and 0x1F
                // gives false.
                on = (((processStatus[0] >> 5) & 0X1) == 1 ? true : false);
            }

            return error;
        }

        #endregion IOutputEnabled Members

        #region ISmithChart Members

        /// <summary>
        /// Appends to SmithChartPlots without clearing it first, so each call adds more plots. Dual
        /// pulsing draws state 1 in red and state 0 in blue; otherwise a single unnamed plot uses
        /// the state 1 getter.
        /// </summary>
        public virtual void SetupSmithChartPlots()
        {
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

        /// <summary>
        /// Converts the snapshot's signed 32-bit hundredths to ohms, so raw 5025 gives 50.25. Any
        /// exception, such as a missing key or a short array, returns -1. Because real is assigned
        /// first, it may already hold a new value when reading imaginary fails.
        /// </summary>
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// State 0 counterpart of the state 1 getter, reading the State0 impedance entries with the
        /// same scaling and the same partial-update behavior on failure.
        /// </summary>
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            catch
            {
                return -1;
            }
        }

        #endregion ISmithChart Members

        #region IPlotter Members

        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range in kHz, used as the frequency axis center. For
            // example, Min 1,900,000 and Max 2,100,000 give (100,000 + 1,900,000) / 1000 = 2000.
            int freqAxisMid = (int)((this.MaxFrequency - this.MinFrequency) / 2 + this.MinFrequency) / 1000;

            // Clearing first makes the method rebuild the list, so repeated calls do not duplicate
            // entries.
            MonitorVariables.Clear();

            // Dual pulsing registers 14 variables, state 1 and state 0 for each quantity, with
            // darker colors for state 0. Only the state 1 forward, delivered, setpoint and
            // frequency entries pass true as the fourth argument. The single-state branch
            // registers the 7 state 1 quantities.
            if (Features.DualPulsing)
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, freqAxisMid, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, freqAxisMid, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, freqAxisMid, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }
        /// <summary>
        /// Each monitor getter returns -1 and leaves value untouched when its snapshot key is
        /// absent. These getters have no try/catch, so an entry shorter than its word width throws.
        /// Power words are 16-bit unsigned; under HALO they are tenths, so raw 5005 gives 500.5 W.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;

        }
        /// <summary>
        /// Frequency is a 32-bit unsigned word passed through without scaling.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return (int)VFPError.NoError;
            }
            return -1;

        }
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // This reads a 32-bit signed value, as the Smith chart and the state 0
                // impedance getters read 32 bits from their snapshot entries.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            return -1;

        }
        /// <summary>
        /// Same signed 32-bit hundredths decoding as the real impedance getter: raw -1250 gives
        /// -12.5 ohms.
        /// </summary>
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            return -1;


        }
        /// <summary>
        /// The State0 getters mirror the state 1 getters over the State0 snapshot keys, with the
        /// same HALO tenths rule for power and the same hundredths rule for impedance.
        /// </summary>
        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value /= 10;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            return -1;
        }
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return (int)VFPError.NoError;
            }
            return -1;
        }

        #endregion IPlotter Members

        #region IFastDAQ

        /// <summary>
        /// A fixed constant for this device, independent of configuration; being virtual, it can be
        /// overridden.
        /// </summary>
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();

            // Finds the smallest scope level from 0 to 19 whose value times 10 reaches twice
            // MaxPower. If none does, the loop ends with the level at 20.
            int powerScopeLevel = 0;
            for (powerScopeLevel = 0;
                powerScopeLevel < 20;
                powerScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(powerScopeLevel) * 10 >= this.MaxPower * 2)
                    break;
            }

            int freqScopeLevel;
            uint freqRange;
            uint freqOffset;

            // Both values are in kHz and unsigned. With Min 1,900,000 and Max 2,100,000, the range
            // is 200 and the offset is 1900 - 100 = 1800, putting the lower edge of the scale half
            // a range below MinFrequency. If half the range exceeded MinFrequency in kHz, the
            // subtraction would wrap.
            freqRange = (MaxFrequency - MinFrequency) / 1000;
            freqOffset = (MinFrequency / 1000) - freqRange / 2;
            // Uses the same search as for power, but against twice the frequency range: 400 kHz in
            // the example above.
            for (freqScopeLevel = 0;
                freqScopeLevel < 20;
                freqScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(freqScopeLevel) * 10 >= freqRange * 2)
                    break;
            }

            // Under HALO the power channels are declared as float, because their getters rewrite
            // each word as a float in tenths. Otherwise they stay uint. The frequency and gamma
            // entries match across both branches apart from their last numeric arguments.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqOffset, freqScopeLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));

            }
            else
            {

                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqOffset, freqScopeLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

            }

        }
        /// <summary>
        /// Fetches FastDAQ channel 1. When the result is 0 under HALO, it rewrites the buffer in
        /// place: each 4-byte unsigned word becomes the float bytes of that word divided by 10, so
        /// raw 12345 becomes 1234.5f. The buffer length must be a multiple of 4, or the last
        /// ToUInt32 throws.
        /// </summary>
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(1, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += sizeof(float))
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, sizeof(float));
                }
            }
            return result;
        }
        /// <summary>
        /// Channel 2 counterpart of the forward power getter, with the same in-place HALO
        /// conversion and the same length requirement.
        /// </summary>
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(2, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += sizeof(float))
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, sizeof(float));
                }
            }
            return result;
        }
        /// <summary>
        /// Frequency channel 3 is returned raw, matching its uint registration in both branches.
        /// </summary>
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        /// <summary>
        /// Channels 4 and 5 carry gamma real and imaginary. They pass straight through with no
        /// scaling.
        /// </summary>
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        /// <summary>
        /// Reports NoError without reading the device or touching dataList or maxPage.
        /// </summary>
        public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
        {
            return (int)VFPError.NoError;
        }

        /// <summary>
        /// Returns the timeBases field itself, so callers work with the same list instance rather
        /// than a copy.
        /// </summary>
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get { return timeBases; }
        }
        #endregion IFastDAQ
    }
}
