/*
 * Turns device data into values for the logging and monitor views of this device class. The
 * logging getters fetch raw bytes either from the shared Snapshot or by sending a bus command
 * through Comm, and return the one-byte array {255} when the bus call fails. The parser methods
 * then turn a slice of those bytes into a display string, applying fixed scalings such as tenths
 * of a watt under Features.HALO or hundredths of an ohm. SetupMonitorVariables registers the
 * monitor traces, and each trace is bound to a MonitorGet method that reads one entry of the
 * Snapshot dictionary, not the bus, so monitor values are only as fresh as whatever last filled
 * Snapshot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using AECommLibrary;
using VFP.Forms.EEPROM;
using VFP.Forms.Monitor;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434725_A00
    {
        #region SnapshotSettings Members
        #endregion

        #region GetVaribleData Members
        /// <summary>
        /// Returns the raw snapshot bytes for logging, either from the Full entry of the cached
        /// Snapshot or from a fresh bus read, depending on UseTimedSnapshotForLogging.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                // No bus traffic on this path: the result is whatever was last stored under
                // SnapshotVars.Full, so the Full key must already be present or the lookup fails.
                return Snapshot[SnapshotVars.Full];
            }
            else
            {
                AEBusCmdData cmd;
                // The two modes use different read commands; only the non-AE command carries a
                // data byte, written right after it is built.
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    cmd = new AEBusCmdData(0xde); // reads AE Snapshot Readout from AE buffer 0
                }
                else
                {
                    cmd = new AEBusCmdData(0xdb); // reads Snapshot Readout from AE buffer
                    cmd.WriteByte(7); // state 
                }
                // A failed exchange is reported to the caller as the one-element array {255}, not
                // as an exception or null; LoggingGetVarData_CmdStandard uses the same convention.
                if (Comm.Execute(cmd, true) != (int)AEBusResponse.Ok)
                    return new byte[] { 255 };
                else
                {
                    // Copies exactly ReceivedDataLength bytes, so the returned array is sized to
                    // the reply and not to the ReceivedData buffer.
                    byte[] snapshot = new byte[cmd.ReceivedDataLength];
                    Array.Copy(cmd.ReceivedData, snapshot, snapshot.Length);         
                    return snapshot;
                }

            }


        }

        /// <summary>
        /// Generic logging read: sends command cmd with the param bytes written after it in order,
        /// and returns the reply trimmed to ReceivedDataLength, or {255} if the bus call does not
        /// answer Ok.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData cmdPacket = new AEBusCmdData(cmd);
            cmdPacket.WriteByteArray(param);
            if (Comm.Execute(cmdPacket, true) != (int)AEBusResponse.Ok)
                return new byte[] { 255 };
            else
            {
                byte[] result = new byte[cmdPacket.ReceivedDataLength];
                Array.Copy(cmdPacket.ReceivedData, result, result.Length);
                return result;
            }
        }
        #endregion

        #region ParseVaribleData Members
        /// <summary>
        /// Reads one value of the given type at startIndex and formats it with ToString.
        /// BitConverter uses the machine's byte order, and data must hold the type's full width
        /// from startIndex (2 bytes for UInt16, 4 for Int32 or Single) or BitConverter throws.
        /// </summary>
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            string parsedVar;
            // Dispatch is on the simple type name, so only these six types are accepted; anything
            // else, such as Int64 or Double, reaches the default case and throws.
            switch (type.Name)
            {
                case ("Byte"):
                    parsedVar = data[startIndex].ToString();
                    break;

                case ("UInt16"):
                    parsedVar = BitConverter.ToUInt16(data, startIndex).ToString();
                    break;

                case ("UInt32"):
                    parsedVar = BitConverter.ToUInt32(data, startIndex).ToString();
                    break;

                case ("Int16"):
                    parsedVar = BitConverter.ToInt16(data, startIndex).ToString();
                    break;

                case ("Int32"):
                    parsedVar = BitConverter.ToInt32(data, startIndex).ToString();
                    break;

                case ("Single"):
                    parsedVar = BitConverter.ToSingle(data, startIndex).ToString();
                    break;

                default:
                    throw new Exception("Invalid Type");
            }

            return parsedVar;
        }

        // device or field specific
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The raw value is held as a decimal, so the HALO division keeps the fraction: raw
            // 1234 gives 123.4, while without HALO it stays 1234.
            decimal rawValue = BitConverter.ToUInt16(data, startIndex);
            if (Features.HALO)
                return (rawValue / 10).ToString(); // Powers are in decimal form here - 0.1W
            return rawValue.ToString();
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // Signed 32-bit value in hundredths of an ohm; the decimal division keeps the sign and
            // fraction, e.g. raw -250 gives -2.5.
            return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
        }

        /// <summary>
        /// Formats the whole array as a space-separated list of 16-bit codes, or "None" when it
        /// holds no complete pair.
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> returnValue = new List<ushort>();
            // The loop stops before a trailing odd byte: 5 bytes give two codes and byte 4 is
            // ignored. An empty or one-byte array gives no codes and therefore "None".
            for (int i = 0; i < data.Length - 1; i += 2)
                returnValue.Add(BitConverter.ToUInt16(data, i));

            if (returnValue.Count > 0)
                return string.Join(" ", returnValue);
            else
                return "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // Signed 16-bit value in tenths, so readings below zero survive: raw -25 gives "-2.5",
            // raw 231 gives "23.1".
            decimal rawValue = BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", rawValue / 10);
        }

        /// <summary>
        /// Same type dispatch as LoggingParseVarData_Standard, but the value is widened to decimal
        /// and scaled by multiplier before formatting.
        /// </summary>
        protected virtual string LoggingParseVarData_StandardMultiplier(byte[] data, int startIndex, Type type, decimal multiplier)
        {
            decimal resultValue;
            switch (type.Name)
            {
                case ("Byte"):
                    return data[startIndex].ToString();
     
                case ("UInt16"):
                    resultValue = BitConverter.ToUInt16(data, startIndex);
                    break;
  
                case ("UInt32"):
                    resultValue= BitConverter.ToUInt32(data, startIndex);
                    break;
   
                case ("Int16"):
                    resultValue = BitConverter.ToInt16(data, startIndex);
                    break;
    
                case ("Int32"):
                    resultValue = BitConverter.ToInt32(data, startIndex);
                    break;
    
                case ("Single"):
                    // Converting a float to decimal throws OverflowException for NaN, infinity or
                    // magnitudes beyond the decimal range.
                    resultValue = (decimal)BitConverter.ToSingle(data, startIndex);
                    break;
  
                default:
                    throw new Exception("Invalid Type");
            }

            // Decimal multiplication keeps the scale of its operands: Int16 raw -150 with
            // multiplier 0.1 gives "-15.0".
            string returnValue = (resultValue * multiplier).ToString();
            return returnValue;
        }

        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // Unsigned 32-bit counterpart of the power snapshot parser: under HALO raw 10005 gives
            // 1000.5, otherwise 10005 unchanged.
            decimal rawValue = BitConverter.ToUInt32(data, startIndex);
            if (Features.HALO)
                return (rawValue / 10 ).ToString();
            return rawValue.ToString();
        }
        #endregion

        #region MainIO Members
        /// <summary>
        /// Reports whether output is on by reading the process status; on is written only when the
        /// status read answers Ok, otherwise it keeps the caller's value and the error code is
        /// returned.
        /// </summary>
        public override int GetOutputIsOn(ref bool on)
        {            
            byte[] processStatus;
            int response;

            response = GetProcessStatus(out processStatus);
            if (response == (int)AEBusResponse.Ok)
                on = ((processStatus[0] >> 5) & 0b1) == 0b1;
            return response;
        }
        #endregion

        protected virtual void SetupMonitorVariables()
        {
            // Midpoint of the frequency range scaled down by 1000, matching the Khz unit of the
            // frequency traces; the int cast truncates. With MinFrequency 400000 and MaxFrequency
            // 2000000: (1600000 / 2 + 400000) / 1000 = 1200. Frequency entries pass it where the
            // power entries pass 0.
            int temp = (int)(((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000);
            // Clearing first lets this method be called again without duplicating entries.
            this.MonitorVariables.Clear();
            // Dual pulsing registers fourteen traces, State 1 and State 0 versions of the seven
            // single-mode ones; otherwise only those seven are added.
            if (this.Features.DualPulsing)
            {
                // State 1 traces reuse the single-mode getters, so State 1 and the plain traces
                // read the same Snapshot keys; only the State 0 traces use separate State0 keys.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, this.MonitorGetForwardPower, Color.Red, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, Color.Orange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, this.MonitorGetSetpoint, Color.Blue, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetForwardPowerState0, Color.DarkRed, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, this.MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, this.MonitorGetSetpointState0, Color.DarkBlue, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, temp, 150, this.MonitorGetFrequency, Color.Orchid, 1));
                // Impedance traces pass 0.01 in the last argument, where the power and frequency
                // traces pass 1.
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, Color.Pink, 0.01));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, temp, 150, this.MonitorGetFrequencyState0, Color.DarkOrchid, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, this.MonitorGetRealImpedanceState0, Color.Magenta, 0.01));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedanceState0, Color.Brown, 0.01));
            }
            else
            {
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, this.MonitorGetForwardPower, Color.Red, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, Color.Orange, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, Color.Green, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, this.MonitorGetSetpoint, Color.Blue, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, temp, 150, this.MonitorGetFrequency, Color.Orchid, 1));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, Color.Pink, 0.01));
                this.MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
            }
        }

        /// <summary>
        /// Monitor getters read the cached Snapshot only. Each one returns -1 and leaves value
        /// unchanged when its key is missing, and Ok after decoding the entry from offset 0.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                // Power entries are unsigned 16-bit, so the entry needs at least 2 bytes. Under
                // HALO raw 1234 becomes 123.4.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                // Frequency is passed through unscaled as a 32-bit unsigned raw value; values
                // above 2^24 may lose precision once stored in the float.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The impedance is in hundredths of an ohm, read as 32 bits, e.g. 1234 gives 12.34
                // ohms.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Reactive impedance is signed, so negative readings come through: raw -350 gives
                // -3.5.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetForwardPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
            {
                // State 0 power uses the same 16-bit decoding and HALO tenths scaling as State 1,
                // but reads its own State0 key.
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPowerState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetSetpointState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
                if (Features.HALO)
                    value = value / 10f; // Convert to decimal form
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                // Unscaled raw frequency, as for State 1, but read from the State0Frequency key.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // The State 0 impedance is read as 32 bits, as State 1 is. The
                // snapshot entry must be at least 4 bytes long.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100;
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                // Same signed hundredths decoding as State 1 reactive impedance, from the State0
                // key.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100;
                return (int)AEBusResponse.Ok;
            }
            return -1;
        }
    }
}
