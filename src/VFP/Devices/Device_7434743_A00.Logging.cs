/*
 * Gathers raw device data and turns it into values for logging, monitor graphs and Smith-chart
 * plots. The LoggingGetVarData_* methods return byte buffers, taken either from the shared
 * Snapshot dictionary or from a command run through Comm. The LoggingParseVarData_* methods turn a
 * slice of such a buffer into a display string using fixed scalings. SetupSmithChartPlots and
 * SetupMonitorVariables rebuild their lists with getter delegates, and each getter reads from
 * Snapshot when it is called, so its values are only as fresh as whatever last filled Snapshot.
 * Features.DualPulsing decides whether a second set of State 0 entries is registered, and
 * Features.HALO switches power values to a divide-by-ten scale.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice
    {
        /// <summary>
        /// Returns the whole data buffer that the logging parsers index into. It uses the cached
        /// Snapshot entry when UseTimedSnapshotForLogging is set, and otherwise runs a fresh bus
        /// read.
        /// </summary>
        virtual protected byte[] LoggingGetVarData_Snapshot()
        {
            // On the timed path no bus traffic happens, so the data is as old as the last Snapshot
            // update.
            if( UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AEBusCmdData readData;
                // The read command depends on the application mode: command 222 takes no
                // parameter, while command 219 needs the selector byte written below.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    readData = new AEBusCmdData(222);
                }
                else
                {
                    readData = new AEBusCmdData(219);
                    readData.WriteByte(7);  // Data Selector, read all data
                }
                // A status of 0 from Execute is taken as success; any other value falls through to
                // the one-byte result below.
                if (Comm.Execute(readData, true) == 0)
                {
                    byte[] tempData;
                    // The buffer is sized from ReceivedDataLength, not from ReceivedData.Length,
                    // so only the bytes actually received are returned.
                    tempData = new byte[readData.ReceivedDataLength];

                    // copy full received data to ram buffer for processing.
                    System.Array.Copy(readData.ReceivedData, tempData, tempData.Length);
                    return tempData;
                }
                else
                {
                    // Any nonzero Execute status gives a one-element array holding 0xFF. A caller
                    // that indexes past element 0 into this result would go out of range.
                    return ( new byte[] { 0xFF });
                }
            }
        }
        /// <summary>
        /// Sends the given command with the param bytes appended through WriteByteArray, and
        /// returns the received bytes. Like the snapshot read, it returns a one-byte 0xFF array
        /// when Execute returns nonzero.
        /// </summary>
        virtual protected byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData readData = new AEBusCmdData(cmd);
            readData.WriteByteArray(param);
            if (Comm.Execute(readData, true) == 0)
            {
                byte[] tempData;
                tempData = new byte[readData.ReceivedDataLength];

                // copy full received data to ram buffer for processing.
                System.Array.Copy(readData.ReceivedData, tempData, tempData.Length);
                return tempData;
            }
            else
            {
                return (new byte[] { 0xFF });
            }
        }
        /// <summary>
        /// Reads one value of the given type at startIndex and returns it as an unscaled string.
        /// Matching on type.Name means callers pass typeof(byte), typeof(ushort) and so on. Any
        /// other type throws.
        /// </summary>
        virtual protected string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte":
                    // A Byte needs only one element, so it is the only case that works on a
                    // one-byte failure buffer.
                    return data[startIndex].ToString();
                case "UInt16":
                    // BitConverter uses the host's byte order, which is little-endian on x86/x64
                    // Windows. For example, bytes 0x34,0x12 at startIndex give 4660. Too few bytes
                    // after startIndex makes BitConverter throw.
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
        /// Like LoggingParseVarData_Standard, but it scales the value by multiplier in decimal
        /// arithmetic. For example, an Int16 of -250 with multiplier 0.1 gives "-25.0".
        /// </summary>
        virtual protected string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
        {
            decimal temp;
            switch (type.Name)
            {
                case "Byte":
                    // Byte values return early, so the multiplier is not applied to them.
                    return data[startIndex].ToString();
                case "UInt16":
                    temp = (decimal)BitConverter.ToUInt16(data, startIndex);
                    break;
                case "UInt32":
                    temp = (decimal)BitConverter.ToUInt32(data, startIndex);
                    break;
                case "Int16":
                    temp = (decimal)BitConverter.ToInt16(data, startIndex);
                    break;
                case "Int32":
                    temp = (decimal)BitConverter.ToInt32(data, startIndex);
                    break;
                case "Single":
                    // Casting a float to decimal throws OverflowException for NaN, infinity, or a
                    // magnitude beyond the decimal range.
                    temp = (decimal)BitConverter.ToSingle(data, startIndex);
                    break;
                default:
                    throw new Exception("Invalid Type");
            }
            return (temp * multiplier).ToString();
        }
        /// <summary>
        /// Reads an unsigned 16-bit power value. With Features.HALO set it divides by 10, so a raw
        /// 1234 becomes "123.4". Otherwise the raw count is returned unchanged.
        /// </summary>
        virtual protected string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal temp = (decimal)BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
            {
                return (temp / 10).ToString();
            }
            else
            {
                return (temp).ToString();
            }
        }
        /// <summary>
        /// Reads a signed 32-bit impedance and divides by 100 in decimal, so -1250 becomes "-12.5".
        /// </summary>
        virtual protected string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }
        /// <summary>
        /// Reads the whole array as consecutive 16-bit codes and ignores any start index. The loop
        /// bound Length - 1 drops a trailing odd byte, so bytes 01 00 02 00 05 give "1 2".
        /// </summary>
        virtual protected string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codes = new List<UInt16>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codes.Add(BitConverter.ToUInt16(data, i));
            }
            if (codes.Count > 0)
            {
                return string.Join(" ", codes);
            }
            else
            {
                // An empty array or a single byte produces no codes, and this text is returned
                // instead of an empty string.
                return "None";
            }
        }
        /// <summary>
        /// Reads a signed 16-bit value in tenths and divides by 10, so 253 becomes "25.3" and -45
        /// becomes "-4.5".
        /// </summary>
        virtual protected string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal tempTemp;
            tempTemp = (decimal)BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", tempTemp / 10);
        }
        /// <summary>
        /// The 32-bit unsigned counterpart of LoggingParseVarData_PowerSnapshot, using the same
        /// HALO divide-by-ten rule.
        /// </summary>
        virtual protected string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            decimal temp = (decimal)BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
            {
                return (temp / 10).ToString();
            }
            else
            {
                return(temp).ToString();
            }
        }
        /// <summary>
        /// Takes the output state from bit 5 of the first process-status byte. For example, 0x20
        /// gives true and 0xDF gives false. When the status call fails, `on` keeps the caller's
        /// value and only the nonzero status is returned.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int rxCmdStatus = GetProcessStatus(out data);
            if (rxCmdStatus == 0)
            {
                on = ((data[0] >> 5) & 0x01) == 1;
            }
            return rxCmdStatus;
        }
        virtual public void SetupSmithChartPlots()
        {
            // Clearing first means repeated calls rebuild the list instead of appending duplicate
            // plots.
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                // In dual-pulsing mode State 1 uses the same getter as single-state mode, and
                // State 0 adds a second plot fed from the State0 snapshot keys.
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 1", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("State 0", System.Drawing.Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new Forms.SmithChart.SmithChartPlot("", System.Drawing.Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        /// <summary>
        /// Reads the real and reactive impedance from Snapshot and divides each by 100. Any
        /// exception, such as a missing key or a buffer shorter than 4 bytes, is turned into -1. If
        /// the real part succeeds but the reactive read fails, `real` has already been overwritten.
        /// </summary>
        virtual public int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Same as GetSmithChartValuesState1 but reads the State0 impedance keys.
        /// </summary>
        virtual public int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Rebuilds the monitor variable list: power values go on the left axis, and frequency and
        /// impedance go on the right. Dual-pulsing mode registers a State 1 and a State 0 entry for
        /// each quantity.
        /// </summary>
        virtual protected void SetupMonitorVariables()
        {
            // defaultLHS is the midpoint of the frequency range divided by 1000 with integer
            // truncation. For example, Min 1,800,000 and Max 2,200,000 give 200,000 + 1,800,000 =
            // 2,000,000, which becomes 2000.
            int defaultLHS = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;
            // Cleared so that calling this again does not stack duplicate variables.
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {
                // The State 1 entries reuse the single-state getters, so they read the same
                // snapshot keys as the non-dual list.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));

                // The State 0 entries use separate getters that read the State0 snapshot keys.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, MonitorGetForwardPowerState0, Color.DarkRed));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, MonitorGetReflectedPowerState0, Color.DarkOrange));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, MonitorGetDeliveredPowerState0, Color.DarkGreen));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, MonitorGetSetpointState0, Color.DarkBlue));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 1", "Khz", true, defaultLHS, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency State 0", "Khz", false, defaultLHS, 150, MonitorGetFrequencyState0, Color.DarkOrchid));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                // The single-state list has the same order and colours as the State 1 entries but
                // without state labels.
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, MonitorGetForwardPower, Color.Red));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, MonitorGetReflectedPower, Color.Orange));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, MonitorGetDeliveredPower, Color.Green));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, MonitorGetSetpoint, Color.Blue));

                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, defaultLHS, 150, MonitorGetFrequency, Color.Orchid));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, MonitorGetRealImpedance, Color.Pink, 0.01));
                MonitorVariables.Add(new Forms.Monitor.MonitorVariable(Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }
        /// <summary>
        /// Each monitor getter returns -1 and leaves `value` unchanged when its key is absent from
        /// Snapshot. Unlike the Smith-chart getters, an entry shorter than the value size is not
        /// caught and throws.
        /// </summary>
        virtual public int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    // Float division under HALO keeps the fraction, so a raw 1234 becomes 123.4.
                    value = value / 10;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the forward-power pattern: an unsigned 16-bit value from Snapshot, divided by 10
        /// under HALO.
        /// </summary>
        virtual public int MonitorGetReflectedPower(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the forward-power pattern for the delivered-power snapshot entry.
        /// </summary>
        virtual public int MonitorGetDeliveredPower(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the forward-power pattern for the setpoint snapshot entry.
        /// </summary>
        virtual public int MonitorGetSetpoint(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns the raw 32-bit frequency without scaling. Storing it in a float rounds values
        /// above 16,777,216 to the nearest representable float.
        /// </summary>
        virtual public int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }
        virtual public int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // These two single-level getters read the impedance buffer and then scale by
                // 1/100. For example, 5000 gives 50.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Counterpart of the real-impedance getter, dividing the reactive value by 100.
        /// </summary>
        virtual public int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// The State 0 getters mirror the State 1 ones exactly, reading only the State0 keys.
        /// </summary>
        virtual public int MonitorGetForwardPowerState0(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the same pattern as MonitorGetForwardPowerState0, reading the State0
        /// reflected-power key.
        /// </summary>
        virtual public int MonitorGetReflectedPowerState0(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the same pattern as MonitorGetForwardPowerState0, reading the State0
        /// delivered-power key.
        /// </summary>
        virtual public int MonitorGetDeliveredPowerState0(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Follows the same pattern as MonitorGetForwardPowerState0, reading the State0 setpoint
        /// key.
        /// </summary>
        virtual public int MonitorGetSetpointState0(ref float value)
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
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Raw 32-bit State0 frequency with the same float rounding as MonitorGetFrequency.
        /// </summary>
        virtual public int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Reads the State0 real impedance and divides it by 100, like MonitorGetRealImpedance.
        /// </summary>
        virtual public int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Reads the State0 reactive impedance and divides it by 100.
        /// </summary>
        virtual public int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns the fixed value 396,000,000 for every instance of this class. Because it is
        /// virtual, a derived device can supply a different value.
        /// </summary>
        virtual public Int32 DDSClockFrequency
        {
            get
            {
                return 396000000;
            }
        }
    }
}
