/*
 * Builds the list of curves the monitor plots and supplies the getters that feed each curve.
 * SetupMonitorVariables clears MonitorVariables and refills it, choosing paired State 1 and State
 * 0 curves when dual pulsing is enabled and a single set otherwise. Each entry holds a
 * GetMonitorValueCommand delegate bound to one of the getters below. The snapshot getters read one
 * entry of the shared Snapshot dictionary and convert its raw integer to a float, returning 0.
 * When the key is absent they return -1 and leave value untouched, so they depend on Snapshot
 * having been filled beforehand. The temperature getters query the device directly instead.
 */
using System;
using System.Drawing;
using VFP.Forms.Monitor;
using static VFP.Forms.Monitor.MonitorVariable;

namespace VFP.Devices
{
    partial class Device_7434746_A00
    {
        protected virtual void SetupMonitorVariables()
        {
            // Takes the midpoint of the frequency range, truncates it to int, then divides by 1000
            // with integer division. MinFrequency 1,000,000 and MaxFrequency 3,000,000 give
            // (1,000,000 + 1,000,000) / 1000 = 2000. Only the frequency curves use it, in place of
            // the 0 the other curves pass.
            int deviceFreq = (int)((MaxFrequency - MinFrequency) / 2 + MinFrequency) / 1000;
            // Clearing first makes repeated calls rebuild the list rather than append duplicate
            // curves.
            MonitorVariables.Clear();
            if (Features.DualPulsing)
            {
                // Dual pulsing yields fourteen curves. The State 1 entries use the same getters as
                // the single-state list, and the State 0 entries use the State0 getters. Power and
                // setpoint curves go on the left axis, while frequency and impedance curves go on
                // the right.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetForwardPowerState0), Color.DarkRed, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetReflectedPowerState0), Color.DarkOrange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetDeliveredPowerState0), Color.DarkGreen, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetSetpointState0), Color.DarkBlue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, deviceFreq, 150, new GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, deviceFreq, 150, new GetMonitorValueCommand(MonitorGetFrequencyState0), Color.DarkOrchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetRealImpedanceState0), Color.Magenta, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetReactiveImpedanceState0), Color.Brown, .01));
            }
            else
            {
                // Without dual pulsing there are seven curves with plain names and no State 0
                // entries.
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetForwardPower), Color.Red, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0, 1000, new GetMonitorValueCommand(MonitorGetReflectedPower), Color.Orange, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetDeliveredPower), Color.Green, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0, 1000, new GetMonitorValueCommand(MonitorGetSetpoint), Color.Blue, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, deviceFreq, 150, new GetMonitorValueCommand(MonitorGetFrequency), Color.Orchid, 1));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetRealImpedance), Color.Pink, .01));
                MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0, 20, new GetMonitorValueCommand(MonitorGetReactiveImpedance), Color.SaddleBrown, .01));
            }
        }
        /// <summary>
        /// Reads forward power as an unsigned 16-bit value from the start of its snapshot entry.
        /// With HALO, float division gives tenths, so a raw 1234 reads as 123.4.
        /// </summary>
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
                if (Features.HALO)
                {
                    value = value / 10;
                }
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Same 16-bit read and HALO scaling as forward power, for the reflected power entry.
        /// </summary>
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
        /// <summary>
        /// Delivered power uses the same unsigned 16-bit format, divided by ten under HALO like the
        /// other power readings.
        /// </summary>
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
        /// <summary>
        /// The setpoint uses the same 16-bit format and HALO scaling as the measured powers.
        /// </summary>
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
        /// <summary>
        /// Frequency is an unsigned 32-bit value with no scaling. A float holds integers exactly
        /// only up to 16,777,216, so larger readings are rounded.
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
        public virtual int MonitorGetRealImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Impedance is read as signed 32-bit hundredths of an ohm, so -250 becomes -2.5.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Reactive impedance uses the same signed hundredths format as real impedance, so it can
        /// be negative.
        /// </summary>
        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// The State 0 getters mirror their State 1 counterparts but read the State0 snapshot keys.
        /// Only the dual-pulsing list plots them.
        /// </summary>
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
        /// <summary>
        /// State 0 frequency is an unscaled 32-bit value, like the State 1 reading.
        /// </summary>
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// State 0 impedances keep the signed hundredths format, so a raw 4990 reads as 49.9.
        /// </summary>
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Unlike the snapshot getters, this queries the device on each call and passes its return
        /// code through. The raw value is in signed tenths, so -35 reads as -3.5. On failure, value
        /// is left unchanged.
        /// </summary>
        public virtual int MonitorGetColdplateTemp(ref float value)
        {
            short temp16 = 0;
            int retVal = GetColdplateTemperature(ref temp16);
            if (retVal == 0)
            {
                value = temp16 / 10f;
            }
            return retVal;
        }
        /// <summary>
        /// Same tenths conversion and return-code passthrough as the coldplate reading.
        /// </summary>
        public virtual int MonitorGetAmbientThermistorTemp(ref float value)
        {
            short temp16 = 0;
            int retVal = GetAmbientThermistorTemperature(ref temp16);
            if (retVal == 0)
            {
                value = temp16 / 10f;
            }
            return retVal;
        }
    }
}
