/*
 * Sends single configuration values and a few information queries to the device over the AE bus.
 * Each setter builds a fresh AEBusCmdData, tags it with a sub-command number (under the MSP
 * command except ClearFaults and ResetStatistics, which have their own command codes), writes its
 * payload fields in a fixed order, and passes the packet to Comm.Execute, returning that call's
 * integer status unchanged. The getters follow the same path with the requestAEInfo command and a
 * one-byte selector, then decode the reply bytes into a trimmed string. No method stores anything
 * between calls; Comm is the only shared object, and the shown code needs no particular call
 * order.
 */
using System;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434771_A00 : AEDevice
    {

        /// <summary>
        /// Sub-command 55 is shared by three FastDAQ setters, and the first ushort picks which
        /// setting the rest of the payload fills (2 here, 3 for trigger position, 4 for sample
        /// rate), so changing that word sends the value to a different setting.
        /// </summary>
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2); // Send Config Data to FastDAQ Data Logger
            // source goes out as given with no range check, followed by a reserved zero word, the
            // same three-word layout as SetFastDAQTriggerPosition.
            cmd.WriteUShort(source);
            cmd.WriteUShort(0x0000); // Reserved
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3); // Send Config Data to FastDAQ Data Logger
            cmd.WriteUShort(position);
            cmd.WriteUShort(0x0000); // Reserved
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Unlike its sub-command 55 siblings, the value is a 32-bit UInt32 written straight after
        /// the selector with no reserved word. That still makes six payload bytes, the same as the
        /// two-word-plus-reserved layout of the others.
        /// </summary>
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            cmd.WriteUInt(rate);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 56; // FastDAQ Data Acquisition control
            // Each flag sets its own bit and the bits are OR-ed, so any combination can be sent.
            // For example acquireData and stopAcquisition true with forceTrigger false gives 0x01
            // | 0x04 = 0x05, and all false sends 0.
            UInt16 control = 0; // Reset Control setting
            if (acquireData) control |= 0x01;//Data Acquisition set to enable
            if (forceTrigger) control |= 0x02;//Force Trigger enable
            if (stopAcquisition) control |= 0x04;//Stop the Data Acquisition, device is fine otherwise
            cmd.WriteUShort(control);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The two times go out as state1Time then state0Time, followed by a zero word. Swapping
        /// the arguments swaps their positions in the packet.
        /// </summary>
        public virtual int SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-commands 62 and 63 each take a single ushort with no selector word in front of it.
        /// </summary>
        public virtual int SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same three-word layout as SetPowerEdgeRampTime, but under sub-command 64.
        /// </summary>
        public virtual int SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time) //dual pulsing edge ramping
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 68 carries only the window value, with no selector.
        /// </summary>
        public virtual int SetStatisticsTimeWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 68;
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 69 carries a selector word and then the threshold. Selector 1 is used here
        /// and 2 in the duty cycle variant below, so both thresholds share one packet format.
        /// </summary>
        public virtual int SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 69;
            cmd.WriteUShort(1); // Pulse Frequency Warning threshold
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 69;
            cmd.WriteUShort(2); // Pulse Duty Cycle Warning threshold
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 71 carries only the count value.
        /// </summary>
        public virtual int SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 71;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The value is sent unscaled as a single word under sub-command 72.
        /// </summary>
        public virtual int SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 72; // User Defined, Set low scale for Power Set Point and Bias Voltage control
            cmd.WriteUShort(UserCardLowScale);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Shares sub-command 73 with SetStatisticsPulseMaskTime. Selector 0 marks this packet as
        /// the mode word, while that method uses selectors 1 to 4.
        /// </summary>
        public virtual int SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 73; // Statistic gathering mode
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// State and mode are folded into one selector word. State 1 gives 1 for mode 0 and 3 for
        /// any other mode; any other state gives 2 for mode 0 and 4 otherwise. For example state 0
        /// with mode 5 falls to State 0, Start and Stop, and sends 4 then time. Only state == 1 and
        /// mode == 0 are tested, so other values land in the else branches instead of being
        /// rejected.
        /// </summary>
        public virtual int SetStatisticsPulseMaskTime(UInt16 time, int state, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 73; // Statistic gathering mode
            if (state == 1)//State 1
            {
                if (mode == 0)//Start Only
                {
                    cmd.WriteUShort(1);
                }
                else//Start and Stop
                {
                    cmd.WriteUShort(3);
                }
            }
            else//State 0
            {
                if (mode == 0)//Start Only
                {
                    cmd.WriteUShort(2);
                }
                else//Start and Stop
                {
                    cmd.WriteUShort(4);
                }
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 74 with selector 1; rate is sent as given.
        /// </summary>
        public virtual int SetStatisticsSampleRate(UInt16 rate)//ms
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 74;
            cmd.WriteUShort(1);// For Generator and Performance Statistics
            cmd.WriteUShort(rate);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 75 is shared with SetStatisticsPulsingSampleCount, and only the selector
        /// word (1 here, 2 there) tells the two counts apart.
        /// </summary>
        public virtual int SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 75;
            cmd.WriteUShort(1);// For Generator and Performance Statistics
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetStatisticsPulsingSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 75; // Statistic Sample Count
            cmd.WriteUShort(2);// For Pulsing Statistics
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 76 groups five settings by selector: 1 start delay, 2 maximum tuning count,
        /// 3 tuning step time, 4 step minimum and 5 step maximum. Each is followed by a four-byte
        /// UInt32.
        /// </summary>
        public virtual int SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 76;
            cmd.WriteUShort(1); // FastIgnition Start Delay
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 76;
            cmd.WriteUShort(2); // Fast Ignition Maximum Tuning Count
            cmd.WriteUInt(count);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionTuningStepTime(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 76;
            cmd.WriteUShort(3); // FastIgnition Tuning Step Time
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetFastIgnitionStepMinimum(UInt32 minimum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 76;
            cmd.WriteUShort(4); // FastIgnition minimum
            cmd.WriteUInt(minimum);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The step minimum and step maximum go in separate packets, so each call changes only its
        /// own bound.
        /// </summary>
        public virtual int SetFastIgnitionStepMaximum(UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 76;
            cmd.WriteUShort(5); // FastIgnition maximum
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Three ushorts with no selector, in the order minimum, maximum, inflection; reordering
        /// the writes would change which value lands in each slot.
        /// </summary>
        public virtual int SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 77;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The first word encodes state: 1 sends 1, 0 sends 2, and any other value sends 0 for
        /// state independent. For example state -1 or 2 both produce 0 followed by dir.
        /// </summary>
        public virtual int SetFrequencyStepDirection(int state, UInt16 dir)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 78; // Set Frequency Step Direction
            if (state == 1)//State 1
            {
                cmd.WriteUShort(1);
            }
            else if (state == 0)//State 0
            {
                cmd.WriteUShort(2);
            }
            else//State Independent
            {
                cmd.WriteUShort(0);
            }
            cmd.WriteUShort(dir);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 81 carries only the mode word.
        /// </summary>
        public virtual int SetGammaAverageMaskMode(UInt16 mode) //dual pulsing gamma threshold
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 81;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Selector 1 is followed by minimum then maximum as four-byte values, giving a ten-byte
        /// payload.
        /// </summary>
        public virtual int SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 83; // Set Sweep Skip field
            cmd.WriteUShort(1);
            cmd.WriteUInt(minimum);
            cmd.WriteUInt(maximum);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 86 carries only the mode word.
        /// </summary>
        public virtual int SetStatisticsAcquisitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 86;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Widths are mixed: externalReg is a two-byte word and num a four-byte UInt32, six bytes
        /// in all.
        /// </summary>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, UInt32 num)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 88; // Number of external inputs to average over
            cmd.WriteUShort(externalReg);
            cmd.WriteUInt(num);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 89 packs a one-byte parameter selector and a one-byte state code in front of
        /// a four-byte value, unlike most setters here, which write two-byte words. State 0 becomes
        /// code 2 and any other state becomes 0, so state 1 and state 7 both send 0.
        /// </summary>
        public virtual int SetModelBasedTuningMode(int state, UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(0); // Tuning Mode
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same layout and state encoding as SetModelBasedTuningMode, with parameter selector 1.
        /// </summary>
        public virtual int SetModelBasedReferenceAngle(int state, UInt32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(1); // Reference Angle
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(angle);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same layout with parameter selector 2.
        /// </summary>
        public virtual int SetModelBasedLoopCoefficient(int state, UInt32 coefficient)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(2); // Loop Coefficient
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(coefficient);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The angle is signed and written with WriteInt, so a value such as -5 keeps its sign,
        /// whereas the UInt32 siblings only accept non-negative values.
        /// </summary>
        public virtual int SetModelBasedDetuneAngle(int state, Int32 angle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(3); // Detune Angle
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteInt(angle);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same layout with parameter selector 4 and an unsigned threshold.
        /// </summary>
        public virtual int SetModelBasedInitialGammaThreshold(int state, UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(4); // Initial Gamma Threshold
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The gamma reference selectors are 10, 11 and 12 within sub-command 89, and state is
        /// encoded the same way as in the model-based setters.
        /// </summary>
        public virtual int SetGammaReferencePoint(int state, UInt32 point)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(10); // Gamma Reference Point
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(point);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The real and imaginary parts are sent in separate packets as signed 32-bit values, so
        /// setting both parts takes two calls, one per part.
        /// </summary>
        public virtual int SetGammaReferenceReal(int state, Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(11); // Gamma Reference Real
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteInt(reference);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetGammaReferenceImaginary(int state, Int32 reference)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 89;
            cmd.WriteByte(12); // Gamma Reference Imaginary
            if (state == 0)//State 0
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteInt(reference);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Here state is a 16-bit word, 0 for state 0 and 1 for any other value, rather than the
        /// one-byte 2/0 code used under sub-command 89.
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(int state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 93; // Set Fixed Frequency Ramp Time
            if (state == 0)//State 0
            {
                cmd.WriteShort(0);
            }
            else//State 1
            {
                cmd.WriteShort(1);
            }
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same state-word encoding as SetFixedFrequencyRampTime, under sub-command 94.
        /// </summary>
        public virtual int SetFrequencyTuningMaskTime(int state, UInt16 maskTime)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 94; // Set Frequency Tuning Mask Time
            if (state == 0)//State 0
            {
                cmd.WriteShort(0);
            }
            else//State 1
            {
                cmd.WriteShort(1);
            }
            cmd.WriteUShort(maskTime);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// One packet carries every parameter, so they change together: a state word (0 for state
        /// 0, 1 otherwise), stepDirection, detectionThreshold, then stepSize and startFrequency as
        /// four-byte values, sixteen bytes in total.
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, UInt16 stepDirection, UInt16 detectionThreshold, UInt32 stepSize, UInt32 startFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 111; // Configurable Ignition Parameters
            if (state == 0)//State 0
            {
                cmd.WriteShort(0);
            }
            else//State 1
            {
                cmd.WriteShort(1);
            }
            cmd.WriteUShort(stepDirection);
            cmd.WriteUShort(detectionThreshold);
            cmd.WriteUInt(stepSize);
            cmd.WriteUInt(startFrequency);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 112 carries only the mode word.
        /// </summary>
        public virtual int SetTuningDelayMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 112; // Tuning Mask Time Variable Delay setting
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// A selector word of 1 precedes the time; the other selector values of sub-command 117 are
        /// not used in this class.
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 117; // Setpoint Change Mask Time
            cmd.WriteUShort(1); // Setpoint Change Mask time marker
            cmd.WriteUShort(time); // New Masked Value
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 126 carries only the time word.
        /// </summary>
        public virtual int SetPulsingRampTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 126;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// The four-byte frequency comes before the two-byte duty, so one command sets both values
        /// instead of two separate writes.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleCombo(UInt32 frequency, UInt16 duty)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 127;
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sub-command 302 takes a selector (1 auto-data enable, 2 address, 3 cable termination)
        /// and one word. Convert.ToUInt16 turns the bool into 1 for true and 0 for false.
        /// </summary>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 302;
            cmd.WriteUShort(1); // Sync Tech Set power on Auto- data
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// address is sent as given under selector 2.
        /// </summary>
        public virtual int SetSyncTechAutoDataAddress(UInt16 address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 302;
            cmd.WriteUShort(2);
            cmd.WriteUShort(address);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Same bool-to-word conversion as SetSyncTechAutoDataEnabled, under selector 3.
        /// </summary>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.MSP);
            cmd.SubCommand = 302;
            cmd.WriteUShort(3);
            cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Uses its own ClearFaults command code with an empty payload, so no SubCommand is set.
        /// </summary>
        public virtual int ClearFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.ClearFaults);

            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// index is the only payload word under the ResetStatistics command and is sent unchanged.
        /// </summary>
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.ResetStatistics);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Each getter sends requestAEInfo with a one-byte selector and reads the reply as text. A
        /// nonzero status returns at once and leaves firmwareNum as the caller passed it, so the
        /// string is only meaningful when the method returns 0.
        /// </summary>
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(3); // Cold Fire Bootloader Firmware Number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Only the first ReceivedDataLength bytes are decoded, using Encoding.Default, and
            // Trim strips surrounding whitespace. A zero-length reply yields an empty string.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same request-and-decode pattern with selector 4; the early return on a nonzero status
        /// again leaves firmwareNum untouched.
        /// </summary>
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(4); // Communications Card Application
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 5.
        /// </summary>
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(5); // Communications Card Bootloader
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 6.
        /// </summary>
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(6); // Communication FPGA Firmware number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 7; here the output goes to partNum.
        /// </summary>
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(7); // DC Control Main FPGA Part Number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 8.
        /// </summary>
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(8); // DC Control Boost FPGA Part number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 9.
        /// </summary>
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(9); // DC Control Buck FPGA Part number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 13; selectors 10 to 12 are not requested by any getter here.
        /// </summary>
        public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(13); // Front Panel Application part number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 14.
        /// </summary>
        public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(14); // Front Panel Bootloader part number
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 15.
        /// </summary>
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(15);
            // getPartNumberOfConfigfile1
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Same pattern with selector 16, the last selector requested in this class.
        /// </summary>
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)AECommLibrary.Command.requestAEInfo);
            cmd.WriteByte(16);
            // getPartnumberOfConfigFile2
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
    }
}
