/*
 * Fetches device variables over the bus for logging, turns raw logged bytes into text with fixed
 * scaling, reads cached Snapshot bytes for the monitor and Smith chart plots, and sends the
 * device's setter commands. Every bus call builds an AEBusCmdData from a command byte, appends
 * payload fields in order and passes it to Comm.Execute, whose nonzero result is treated as
 * failure. Some setters update a cached property, but only after a zero result, so the cache never
 * holds a value the device refused. The monitor and chart getters share the Snapshot dictionary
 * and read no bus data themselves.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;

namespace VFP.Devices
{
    partial class Device_7434753_A00
    {
        /// <summary>
        /// When UseTimedSnapshotForLogging is set, the stored full snapshot is returned with no bus
        /// traffic. Otherwise one of two read commands is sent, chosen by the application's
        /// VFP_MODE. On failure the result is a one-byte array holding 0xFF rather than null, so
        /// callers always get an array.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging) 
            {
                return Snapshot[SnapshotVars.Full];
            }

            AEBusCmdData data;
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                data = new AEBusCmdData(0xDE);
            }
            else 
            {
                data = new AEBusCmdData(0xDB);
            }
            
            if (this.Comm.Execute(data, true) != 0)
            {
                return new byte[] { 0xFF };
            }

            // The copy is sized by ReceivedDataLength, so only the bytes reported as received are
            // returned, whatever the length of the ReceivedData buffer.
            byte[] dataBytes = new byte[data.ReceivedDataLength];
            Array.Copy(data.ReceivedData, dataBytes, dataBytes.Length);

            return dataBytes;
        }

        /// <summary>
        /// This is the generic form of the snapshot reader. It sends any command with the given
        /// bytes appended in order, returns the trimmed reply, and uses the same one-byte 0xFF
        /// result on failure.
        /// </summary>
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData data = new AEBusCmdData(cmd);
            data.WriteByteArray(param);
            if (this.Comm.Execute(data, true) != 0)
            {
                return new byte[] { 0xFF };
            }
            byte[] dataBytes = new byte[data.ReceivedDataLength];
            Array.Copy(data.ReceivedData, dataBytes, dataBytes.Length);
            return dataBytes;
        }

        /// <summary>
        /// The switch is on Type.Name, the short name, so only these six CLR types are accepted,
        /// and any other type such as Double or SByte throws. For example, bytes 0x34,0x12 read as
        /// UInt16 at index 0 give 4660 on a little-endian host. BitConverter throws if too few
        /// bytes remain after startIndex for the type's width. Single is formatted with the current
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

        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            // The value is converted to decimal before scaling, so the division by 10 keeps the
            // fraction that integer division would drop.
            decimal p = (decimal)BitConverter.ToUInt16(data, startIndex);

            // With the HALO feature the raw value is in tenths: raw 1234 gives "123.4". Without
            // it, raw 1234 prints as "1234".
            if (Features.HALO)
                return (p/10).ToString();

            return p.ToString();
        }

        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            // The raw value is a signed 32-bit count of hundredths, so negative values are
            // allowed: raw -1550 gives "-15.5".
            decimal i = (decimal)BitConverter.ToInt32(data, startIndex);
            return (i / 100).ToString();
        }

        /// <summary>
        /// The whole array is read as consecutive 16-bit codes from index 0. The loop bound
        /// Length-1 drops a trailing odd byte, so 5 bytes yield two codes. An empty or one-byte
        /// array, including the single 0xFF failure result, produces "None".
        /// </summary>
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<ushort> values = new List<ushort>();
            for (int j = 0; j < data.Length - 1; j += 2)
            {
                values.Add(BitConverter.ToUInt16(data, j));
            }

            if (values.Count > 0)
                return string.Join(" ", values);
            return "None";
        }

        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            // This reads a signed 16-bit value in tenths: raw 253 gives "25.3".
            decimal t = (decimal)BitConverter.ToInt16(data, startIndex);
            return string.Format("{0}", t / 10);
        }

        protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
        {
            // This scales like the power snapshot parser but reads an unsigned 32-bit value, so
            // raw values above 65535 are handled. With HALO, raw 100000 gives "10000".
            decimal p = (decimal)BitConverter.ToUInt32(data, startIndex);

            if (Features.HALO)
                return (p/10).ToString();

            return p.ToString();
        }


        //------------------------------------------------------------------
        // Functions to override
        //------------------------------------------------------------------
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            // The process status reply is read only when the call succeeded. On failure, on is
            // left as the caller passed it.
            int ret = GetProcessStatus(out data);
            if (ret == 0)
                on = ((data[0] >> 5) & 0x01) == 1;
            return ret;
        }

        public virtual void SetupSmithChartPlots()
        {
            // The list is cleared first, so repeated calls leave exactly one plot rather than
            // adding duplicates.
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new VFP.Forms.SmithChart.SmithChartPlot("", Color.Red, new Forms.SmithChart.SmithChartPlot.GetSmithValuesDelegate(GetSmithChartValues), 50, 0));
        }

        /// <summary>
        /// Both parts are signed 32-bit hundredths taken from Snapshot: raw 5000 gives 50.0. A
        /// missing key or a short array throws inside the try, and that becomes -1. In that case
        /// real may already have been written if only the reactive read failed.
        /// </summary>
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(this.Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(this.Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch { return -1; }
        }

        protected virtual void SetupMonitorVariables()
        {
            MonitorVariables.Clear();
            // The midpoint of the frequency range is used for the Frequency entry below. For
            // example, Min 400000 and Max 600000 give 500000.
            decimal defaultminFreq = ((MaxFrequency - MinFrequency) / 2) + MinFrequency;
            // The cast to int comes before the division, so the division by 1000 is integer and
            // truncates: 500000 gives 500 and 500999 also gives 500.
            int iFreq = (int)defaultminFreq / 1000;
            // Each entry pairs an axis, a label, a unit and a getter defined below. A getter that
            // returns -1 for a missing Snapshot key is how an entry reports that it has no sample.
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, this.MonitorGetForwardPower, Color.Red, 1d));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, this.MonitorGetReflectedPower, Color.Orange, 1d));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, this.MonitorGetDeliveredPower, Color.Green, 1d));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, this.MonitorGetSetpoint, Color.Blue, 1d));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Frequency", "Khz", true, iFreq, 150, this.MonitorGetFrequency, Color.Orchid, 1d));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, this.MonitorGetRealImpedance, Color.Pink, 0.01));
            MonitorVariables.Add(new VFP.Forms.Monitor.MonitorVariable(VFP.Forms.Monitor.MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, this.MonitorGetReactiveImpedance, Color.SaddleBrown, 0.01));
        }

        /// <summary>
        /// A missing key returns -1 and leaves value untouched. With HALO the raw 16-bit reading is
        /// in tenths and is divided as a float: raw 2505 gives 250.5. The next three getters follow
        /// the same pattern with their own keys.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = (float)BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

                if (Features.HALO)
                    value = value / 10;

                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Unlike the power getters, frequency is an unsigned 32-bit value with no HALO scaling,
        /// returned as raw.
        /// </summary>
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = (float)BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // The monitor reads impedance as signed 32-bit, as the Smith chart and the
                // logging parser read the same keys.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // The cast to float comes before the division by 100, so the fraction is kept: raw
                // -1550 gives -15.5.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// This is a fixed constant that derived classes may override.
        /// </summary>
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        //-------------------------------------------------------------------
        // Command Functions
        //-------------------------------------------------------------------
        public virtual int Off()
        {
            // This command carries no payload, and Execute's result is returned unchanged. On
            // below works the same way with its own command byte.
            AEBusCmdData data = new AEBusCmdData(0x01);
            return Comm.Execute(data, true);
        }

        public virtual int On()
        {
            AEBusCmdData data = new AEBusCmdData(0x02);
            return Comm.Execute(data, true);
        }

        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x03);
            data.WriteByte(mode);
            // RegulationMode is cached only when Execute returns zero. The power and reflected
            // limit setters below follow the same rule.
            int ret = Comm.Execute(data, true);
            if (ret == 0)
                RegulationMode = mode;
            return ret;
        }

        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0x04);
            data.WriteUShort(limit);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
                MaxPower = limit;
            return ret;
        }

        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0x05);
            data.WriteUShort(limit);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
                ReflectedPowerLimit = limit;
            return ret;
        }

        /// <summary>
        /// Unlike its neighbours, this setter caches nothing locally.
        /// </summary>
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0x06);
            data.WriteUShort(limit);
            return Comm.Execute(data, true);
        }

        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData data = new AEBusCmdData(0x07);
            // The dialog decides the first payload byte: Yes sends 1 and No sends 0.
            System.Windows.Forms.DialogResult result = VFP.Forms.AEMessageBox.Show(
                VFP.Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS,
                VFP.Forms.MessageButtons.YesNoCancel,
                MessageBoxIcon.None);
            // Cancel, or any other dialog result, returns 0 without sending anything. That is the
            // same value a successful restore returns.
            if (result == System.Windows.Forms.DialogResult.Yes)
                data.WriteByte(0x01);
            else if (result == System.Windows.Forms.DialogResult.No)
                data.WriteByte(0x00);
            else
                return 0;
            // The second payload byte is always zero, whichever answer was chosen.
            data.WriteByte(0x00);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                // OnResetting runs only after the device accepts the command, and before the
                // success message is shown.
                OnResetting();
                VFP.Forms.AEMessageBox.Show(
                    VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, 
                    VFP.Forms.MessageButtons.OK, 
                    MessageBoxIcon.None);
            }
            return ret;
        }

        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData data = new AEBusCmdData(0x08);
            data.WriteUShort(setpoint);
            return Comm.Execute(data, true);
        }

        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0x09);
            data.WriteUShort(value);
            // A zero byte follows the 16-bit value, and MaxExternalLimit is updated only on
            // success.
            data.WriteByte(0x00);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
                MaxExternalLimit = value;
            return ret;
        }

        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x0E);
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Every setter using command 0x15 sends four bytes followed by a 32-bit value. Those bytes
        /// are the recipe number, a level byte (0 for recipe-level, 1 for step-level), a step
        /// number (0 at recipe level) and a parameter index. At recipe level, index 0 is the number
        /// of steps, 1 the iterations and 2 the final output state.
        /// </summary>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x00);     //numsteps
            data.WriteInt(NumSteps);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x01);     //num iterations
            data.WriteInt(NumIterations);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x00);     //unused
            data.WriteByte(0x02);     //final output state
            data.WriteInt(outputState);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// At step level (level byte 1), the step number selects the step and the parameter index
        /// picks the field. The indices run 0 type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp
        /// rate, 5 frequency mode and 6 frequency.
        /// </summary>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x00);     //step param 0
            data.WriteInt(stepType);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x01);     //step param 1
            data.WriteInt(duration);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x02);     //step param 2
            data.WriteInt(setpoint);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x03);     //step param 3
            data.WriteInt(rampMode);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x04);     //step param 4
            data.WriteInt(rampRate);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x05);     //step param 5
            data.WriteInt(freqMode);
            return Comm.Execute(data, true);
        }

        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x15);
            data.WriteByte(recipe);
            data.WriteByte(0x01);     //recipe param
            data.WriteByte(step);     //step num
            data.WriteByte(0x06);     //step param 6
            data.WriteInt(frequency);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Every setter using command 0x1A writes a 16-bit parameter id and then the value. A
        /// 16-bit value is followed by a zero short, while 32-bit values, as in
        /// SetPulseSyncInputDelay, have no padding. PulseMasterSlaveMode is cached only on success.
        /// </summary>
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(1);
            data.WriteUShort(mode);
            data.WriteShort(0);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
                PulseMasterSlaveMode = mode;
            return ret;
        }

        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(2);
            data.WriteUShort(onOff);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The id 4 is followed directly by the 32-bit delay with no padding short.
        /// </summary>
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(4);
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(5);
            data.WriteUShort(mode);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The id is written with WriteUShort here instead of WriteShort, but the small ids written
        /// both ways are the same non-negative values.
        /// </summary>
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteUShort(6);
            data.WriteUShort(mode);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteUShort(7);
            // Convert.ToUInt16 maps true to 1 and false to 0.
            data.WriteUShort(Convert.ToUInt16(enabled));
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(8);
            data.WriteUShort(mode);
            data.WriteShort(0);
            int ret = Comm.Execute(data, true);
            // PulseArcMode is cached only after a zero result, as PulseMasterSlaveMode is above.
            if (ret == 0)
                PulseArcMode = mode;
            return ret;
        }

        /// <summary>
        /// The id 9 carries a 32-bit time with no trailing padding, as the delay setter does.
        /// </summary>
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteShort(9);
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteUShort(10);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The id 11 carries a 32-bit duty cycle with no trailing padding.
        /// </summary>
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteUShort(11);
            data.WriteUInt(cycle);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The id 18 carries a 16-bit timeout padded with a zero field, as the other 16-bit pulse
        /// values are.
        /// </summary>
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData(0x1A);
            data.WriteUShort(18);
            data.WriteUShort(timeout);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The recipe number is sent as a single 16-bit field, and nothing is cached locally.
        /// </summary>
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData data = new AEBusCmdData(0x1C);
            data.WriteUShort(ActiveRecipe);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// This writes mode, up and down as three 16-bit fields under command 0x1F.
        /// </summary>
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData data = new AEBusCmdData(0x1F);
            data.WriteUShort(mode);
            data.WriteUShort(up);
            data.WriteUShort(down);
            return Comm.Execute(data, true);
        }


        /// <summary>
        /// This reuses command 0x1F but writes four 16-bit fields: a fixed 2, then the mode, then
        /// two zeros. The layout differs from SetRampParameters, so the two setters cannot share a
        /// builder unchanged.
        /// </summary>
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x1F);
            data.WriteUShort(2);
            data.WriteUShort(mode);
            data.WriteUShort(0);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            // A sub-index byte of 0 comes before the 16-bit phase offset.
            AEBusCmdData data = new AEBusCmdData(0x20);
            data.WriteByte(0x00);
            data.WriteUShort(PhaseOffset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Every setter using command 0x24 sends a selector byte and then a 16-bit value. The
        /// setters differ only in that selector: suppression time 0, initial delay 1, setpoint
        /// delay 2, attempts 3, reflected detection 4, external input 5, latch state 6, output
        /// signal 7 and coefficient window 8.
        /// </summary>
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x00);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x01);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x02);
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 3 carries the attempt count as an unsigned 16-bit value, so counts from 0 to
        /// 65535 can be sent.
        /// </summary>
        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x03);
            data.WriteUShort(attempts);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x04);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x05);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 6 sends the latch state as a full 16-bit field even though it is a state, not a
        /// time.
        /// </summary>
        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x06);
            data.WriteUShort(state);
            return Comm.Execute(data, true);
        }

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x07);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 8 is the highest selector used in this group. Its result passes straight back
        /// to the caller, and no cached property is updated.
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(0x24);
            data.WriteByte(0x08);
            data.WriteUShort(window);
            return Comm.Execute(data, true);
        }
    }
}
