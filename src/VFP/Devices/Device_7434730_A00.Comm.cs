/*
 * Builds and sends configuration, maintenance and version-query commands for this device through
 * the shared `Comm` object. Each public method creates a new `AEBusCmdData`, writes its fields in
 * a fixed order and passes the object to `Comm.Execute`. Every setter uses command byte 118 with a
 * `SubCommand` number, so no state is carried between calls and they can be made in any order.
 * Setters that share a sub-command differ only in a leading index or selector field, which is how
 * the device tells their parameters apart. `ClearFaults` and `ResetStatistics` use their own
 * command bytes. The command-130 getters decode the reply text into a `ref` string only when the
 * status is 0.
 */
namespace VFP.Devices
{
    internal partial class Device_7434730_A00
    {
        /// <summary>
        /// Sends the whole dual-pulsing setup in one sub-command 54 frame: a version tag, the
        /// shared pulsing fields, then two per-state blocks with the same layout, state one first
        /// and state zero second. Counting by C# type widths (2 bytes for short/ushort, 4 for
        /// uint), the header is 2+2+2+4 = 10 bytes and each state block is 4+4+2+2+2+2+4+4 = 24, so
        /// the payload is 58 bytes. Arguments are sent exactly as given, with no range checks here.
        /// </summary>
        public virtual int SetDualPulsingControls(
            ushort pulsingEnabled,
            ushort pulsingDutyCycle,
            uint pulsingFrequency,
            uint stateOneSyncDelay,
            uint stateOneSetpoint,
            ushort stateOneRegulationMode,
            ushort stateOneAutoFreqTuning,
            uint stateOneFixedFreq,
            uint stateOneTuningStartFreq,
            uint stateZeroSyncDelay,
            uint stateZeroSetpoint,
            ushort stateZeroRegulationMode,
            ushort stateZeroAutoFreqTuning,
            uint stateZeroFixedFreq,
            uint stateZeroTuningStartFreq
        )
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 54;

            cmdData.WriteShort(1); // Write versioning
            cmdData.WriteUShort(pulsingEnabled);
            cmdData.WriteUShort(pulsingDutyCycle);
            cmdData.WriteUInt(pulsingFrequency);

            // The state-one block starts here. Its field order must match the state-zero block
            // below, because both blocks follow one layout, including the two zero-filled slots
            // after the regulation mode.
            cmdData.WriteUInt(stateOneSyncDelay);
            cmdData.WriteUInt(stateOneSetpoint);
            cmdData.WriteUShort(stateOneRegulationMode);
            cmdData.WriteUShort(0); // Gamma average mode. Not used for dual pulsing. Write 0
            cmdData.WriteUShort(0); // Gamma threshold mask time. Not used for dual pulsing. Write 0
            cmdData.WriteUShort(stateOneAutoFreqTuning);
            cmdData.WriteUInt(stateOneFixedFreq);
            cmdData.WriteUInt(stateOneTuningStartFreq);

            // The state-zero block mirrors the state-one block field for field. If you add or move
            // a field in one block, change the other the same way, or the two blocks will no
            // longer match.
            cmdData.WriteUInt(stateZeroSyncDelay);
            cmdData.WriteUInt(stateZeroSetpoint);
            cmdData.WriteUShort(stateZeroRegulationMode);
            cmdData.WriteUShort(0); // Gamma average mode. Not used for dual pulsing. Write 0
            cmdData.WriteUShort(0); // Gamma threshold mask time. Not used for dual pulsing. Write 0
            cmdData.WriteUShort(stateZeroAutoFreqTuning);
            cmdData.WriteUInt(stateZeroFixedFreq);
            cmdData.WriteUInt(stateZeroTuningStartFreq);

            // The status from `Comm.Execute` is returned unchanged. Nothing in this method reads a
            // reply.
            return (Comm.Execute(cmdData, true));
        }

        // Write functions


        public virtual int SetFastDAQMemoryType(ushort type)
        {
            // Sub-command 55 takes a leading index that picks the data-acquisition parameter: 1 is
            // memory type, 2 is trigger source, 3 is trigger position and 4 is sample rate, as the
            // four setters below show.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 55;

            cmdData.WriteUShort(1);
            cmdData.WriteUShort(type);
            // The trailing zero is written by every 16-bit-valued index of sub-command 55. It
            // gives index + value + zero = 2+2+2 = 6 bytes, the same length as index 4, whose
            // 32-bit rate fills 2+4 = 6 bytes with no padding.
            cmdData.WriteUShort(0);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This uses index 2 of sub-command 55 and has the same index/value/zero layout as the
        /// memory-type setter.
        /// </summary>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 55;

            cmdData.WriteUShort(2);
            cmdData.WriteUShort(source);
            cmdData.WriteUShort(0);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This uses index 3 of sub-command 55 and follows the same three-field layout as indices 1
        /// and 2.
        /// </summary>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 55;

            cmdData.WriteUShort(3);
            cmdData.WriteUShort(position);
            cmdData.WriteUShort(0);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Index 4 is the only sub-command 55 entry with a 32-bit value, so it writes no trailing
        /// zero. Adding one would make this payload 8 bytes instead of 6.
        /// </summary>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 55;

            cmdData.WriteUShort(4);
            cmdData.WriteUInt(rate);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// The three flags are packed into one 16-bit mask for sub-command 56, so any mix of them
        /// can go in a single call. If all three are false, a mask of 0 is sent.
        /// </summary>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 56;

            // Example: acquireData = true, forceTrigger = false, stopAcquisition = true gives
            // 0x0001 | 0x0004 = 0x0005.
            ushort mask = 0x0000;
            if (acquireData) mask |= 0x0001;
            if (forceTrigger) mask |= 0x0002;
            if (stopAcquisition) mask |= 0x0004;

            cmdData.WriteUShort(mask);

            return (Comm.Execute(cmdData, true));
        }
        
        /// <summary>
        /// Sub-command 58 takes the state-1 time, then the state-0 time, then a zero word. It has
        /// the same shape as sub-command 64 in `SetFrequencyEdgeRampTime`, so keep the argument
        /// order state 1 first.
        /// </summary>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 58;

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0); // Not used for single pulsing. Write 0.

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 62 carries just this one 16-bit value, with no index in front of it.
        /// </summary>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 62;        // 0x3E

            cmdData.WriteUShort(SweepTime);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 63 carries a single 16-bit ramp time, laid out like the sweep-time setter
        /// above.
        /// </summary>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 63;        // 0x3F

            cmdData.WriteUShort(RampTime);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This uses the same three-word layout as `SetPowerEdgeRampTime` (state 1, state 0, zero)
        /// but goes out under sub-command 64.
        /// </summary>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 64;        // 0x40

            cmdData.WriteUShort(state1Time);
            cmdData.WriteUShort(state0Time);
            cmdData.WriteUShort(0); // Not used for single pulsing. Write 0.

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 68 takes only the window value, sent as given.
        /// </summary>
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 68;        // 0x44

            cmdData.WriteUShort(window);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 69 is shared with `SetPulseDutyCycleWarningThreshold`. The leading index (1
        /// here, 2 there) is the only thing that tells the two thresholds apart.
        /// </summary>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 69;        // 0x45

            cmdData.WriteUShort(1); // Index for frequency

            cmdData.WriteUShort(threshold);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This uses index 2 of sub-command 69. Apart from the index, the payload is the same as
        /// the frequency threshold.
        /// </summary>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 69;        // 0x45

            cmdData.WriteUShort(2); // Index for duty cycle

            cmdData.WriteUShort(threshold);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 71 carries only the sample count.
        /// </summary>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 71;        // 0x47

            cmdData.WriteUShort(count);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 72 carries only this 16-bit value.
        /// </summary>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 72;        // 0x48


            cmdData.WriteUShort(UserCardLowScale);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 73 index 0 sets the mask mode. `SetStatisticsPulseMaskTime` uses indices 1
        /// to 4 of the same sub-command for the mask times.
        /// </summary>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 73;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(mode);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This maps the (state, mode) pair onto indices 1 to 4 of sub-command 73. A state of 1
        /// gives 1 or 3. Any other state gives 2 or 4. A mode of 0 picks the lower of each pair,
        /// and any nonzero mode picks the higher.
        /// </summary>
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 73;
            // Examples: state = 1, mode = 0 gives 1; state = 1, mode = 5 gives 3; state = 0, mode
            // = 0 gives 2; state = 7, mode = 2 gives 4. Only a state of exactly 1 reaches the
            // first branch.
            if (1 == state)
            {
                if (0 == mode)
                {
                    cmdData.WriteUShort(1);
                }
                else
                {
                    cmdData.WriteUShort(3);
                }
            }
            else
            {
                if (0 == mode)
                {
                    cmdData.WriteUShort(2);
                }
                else
                {
                    cmdData.WriteUShort(4);
                }
            }
            // Every branch writes exactly one index word first, so the time always lands as the
            // second 16-bit field.
            cmdData.WriteUShort(time);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 74 index 1 is followed by the rate. No other index of 74 is written by this
        /// class.
        /// </summary>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 74;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(rate);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 75 index 1 sets the general statistics sample count. Index 2 in the next
        /// method sets the pulsing sample count.
        /// </summary>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 75;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(count);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This uses index 2 of sub-command 75 and has the same index-then-count layout as index 1.
        /// </summary>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 75;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(count);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 76 takes a 16-bit parameter index (1 to 5 across the five fast-ignition
        /// setters) followed by a 32-bit value. The index alone picks the parameter.
        /// </summary>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 76;        // 0x4C

            cmdData.WriteUShort(1); // Parameter index for start delay

            cmdData.WriteUInt(delay);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Index 2 of sub-command 76. The count is sent as a 32-bit value like the other entries.
        /// </summary>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 76;        // 0x4C

            cmdData.WriteUShort(2); // Parameter index for max tuning count

            cmdData.WriteUInt(count);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Index 3 of sub-command 76. The layout is the same as the other fast-ignition entries.
        /// </summary>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 76;        // 0x4C

            cmdData.WriteUShort(3); // Parameter index for step time

            cmdData.WriteUInt(time);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Index 4 of sub-command 76. The minimum and maximum go in separate calls, so no ordering
        /// between them is enforced here.
        /// </summary>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 76;        // 0x4C

            cmdData.WriteUShort(4); // Parameter index for step minimum

            cmdData.WriteUInt(minimum);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Index 5 of sub-command 76. This is the last index this class writes for that
        /// sub-command.
        /// </summary>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 76;        // 0x4C

            cmdData.WriteUShort(5); // Parameter index for step maximum

            cmdData.WriteUInt(maximum);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 77 takes the three delays as positional 16-bit fields with no index, so the
        /// argument order here is the wire order: minimum, maximum, inflection.
        /// </summary>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 77;

            cmdData.WriteUShort(minimum);
            cmdData.WriteUShort(maximum);
            cmdData.WriteUShort(inflection);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This state encoding is specific to sub-command 78. A state of 1 is sent as 1, a state of
        /// 0 as 2, and any other value as 0. This differs from the 0/1 state words of sub-commands
        /// 93, 94 and 111 and from the state bytes of sub-command 89.
        /// </summary>
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 78;        // 0x4E

            // Example: state = 1 writes 1, state = 0 writes 2, and state = -1 or 3 both write 0.
            if (1 == state) cmdData.WriteUShort(1); // State 1
            else if (0 == state) cmdData.WriteUShort(2); // State 0
            else cmdData.WriteUShort(0); // Unconditional

            cmdData.WriteUShort(dir);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 81 carries only the mode word.
        /// </summary>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 81;        // 0x51

            cmdData.WriteUShort(mode);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 83 takes a fixed leading 1, then minimum, then maximum, each bound as a
        /// 32-bit value, sent in that order as given.
        /// </summary>
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 83;        // 0x53
            cmdData.WriteUShort(1);
            cmdData.WriteUInt(minimum);
            cmdData.WriteUInt(maximum);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 86 carries only the mode word.
        /// </summary>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 86;        // 0x56
            cmdData.WriteUShort(mode);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 88 takes a 16-bit value followed by a 32-bit count, with no index in front.
        /// </summary>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 88;        // 0x58

            cmdData.WriteUShort(externalReg);
            cmdData.WriteUInt(num);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 89 takes a selector byte, then a state byte, then a 32-bit value. The
        /// selectors used in this class are 0 to 5 and 10 to 12. The state byte is 2 when state is
        /// 0 and 0 for every other value.
        /// </summary>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(0);   // Tuning mode
            // Example: state = 0 writes 2, while state = 1 and state = 4 both write 0, so any
            // nonzero state is treated as state 1.
            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1
            cmdData.WriteUInt(mode);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 1 of sub-command 89, with the same state-byte rule as the tuning mode.
        /// </summary>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(1);   // Reference angle
            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1
            cmdData.WriteUInt(angle);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 2 of sub-command 89. The coefficient is sent as an unsigned 32-bit value.
        /// </summary>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(2);   // Loop coefficient
            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1
            cmdData.WriteUInt(coefficient);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 3 of sub-command 89. Unlike selectors 0, 1, 2, 4 and 10, the value is written
        /// with `WriteInt`, so negative angles keep their sign.
        /// </summary>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(3);   // Detune angle

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteInt(angle);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 4 of sub-command 89. The threshold is sent unsigned, after the usual state
        /// byte.
        /// </summary>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(4);   // Initial gamma threshold

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteUInt(threshold);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 10 of sub-command 89. The selector numbers are not contiguous with 0 to 5, so
        /// use the value written here rather than counting upward.
        /// </summary>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(10);  // Gamma reference point

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteUInt(point);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 5 of sub-command 89 is a second detune-angle entry. Like selector 3 it is
        /// signed, but the existing comment gives its unit as tenths of a degree, so -25 means -2.5
        /// degrees.
        /// </summary>
        public virtual int SetModelBasedDetuneAngleTenths(int state, int angle)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(5);   // Detune angle [tenths of a degree]

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteInt(angle);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 11 of sub-command 89. It is signed, like the imaginary part under selector 12.
        /// </summary>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(11);  // Gamma reference real

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteInt(reference);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Selector 12 of sub-command 89. It pairs with selector 11 and uses the same signed 32-bit
        /// layout.
        /// </summary>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 89;

            cmdData.WriteByte(12);  // Gamma reference imaginary

            if (0 == state) cmdData.WriteByte(2); // State 0
            else cmdData.WriteByte(0);  // State 1

            cmdData.WriteInt(reference);

            return (Comm.Execute(cmdData, true));
        }
        

        /// <summary>
        /// Sub-command 93 encodes state as a 16-bit word: 0 for state 0 and 1 for anything else, so
        /// state = -1 also sends 1. This differs from the 2/0 state byte that sub-command 89 uses.
        /// </summary>
        public virtual int SetFixedFrequencyRampTime(int state, ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 93; // 0x5D

            if (0 == state) cmdData.WriteShort(0); // State 0
            else cmdData.WriteShort(1); // State 1

            cmdData.WriteUShort(time);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 94 uses the same 0/1 state word as sub-command 93, followed by the mask
        /// time.
        /// </summary>
        public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 94;

            if (0 == state) cmdData.WriteShort(0); // State 0
            else cmdData.WriteShort(1); // State 1

            cmdData.WriteUShort(maskTime);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 111 takes the 0/1 state word, then two 16-bit fields, then two 32-bit
        /// fields, in the order the parameters are declared.
        /// </summary>
        public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 111; // 0x6F

            if (0 == state) cmdData.WriteShort(0); // State 0
            else cmdData.WriteShort(1); // State 1

            cmdData.WriteUShort(stepDirection);
            cmdData.WriteUShort(detectionThreshold);
            cmdData.WriteUInt(stepSize);
            cmdData.WriteUInt(startFrequency);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 112 carries only the mode word.
        /// </summary>
        public virtual int SetTuningDelayMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 112; // 0x70

            cmdData.WriteUShort(mode);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Sub-command 117 is written with index 1 only, followed by the time.
        /// </summary>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 117; // 0x75
            cmdData.WriteUShort(1); // Index
            cmdData.WriteUShort(time);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// This 126 is a sub-command of command 118. It is unrelated to command byte 126, which
        /// `ResetStatistics` sends with no sub-command.
        /// </summary>
        public virtual int SetPulsingRampTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 126; // 0x7E
            cmdData.WriteUShort(time);

            return (Comm.Execute(cmdData, true));
        }
        
        /// <summary>
        /// Sub-command 127 puts the 32-bit frequency before the 16-bit duty cycle, with no index or
        /// state field, so both values travel in one frame.
        /// </summary>
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 127; // 0x7F

            cmdData.WriteUInt(frequency);
            cmdData.WriteUShort(duty);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sub-command 302 is larger than a byte can hold, so `SubCommand` accepts wider values.
        /// Options 1 to 3 pick the setting. `Convert.ToUInt16` turns true into 1 and false into 0.
        /// </summary>
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 302; // 0x12E

            cmdData.WriteUShort(1); // Option Enabled
            cmdData.WriteUShort(System.Convert.ToUInt16(enabled));

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Option 2 of sub-command 302 passes the address through unchanged.
        /// </summary>
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 302; // 0x12E

            cmdData.WriteUShort(2); // Option Device Address
            cmdData.WriteUShort(address);

            return (Comm.Execute(cmdData, true));
        }

        /// <summary>
        /// Option 3 of sub-command 302 uses the same bool-to-1/0 conversion as option 1.
        /// </summary>
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)118);

            cmdData.SubCommand = 302; // 0x12E

            cmdData.WriteUShort(3); // Option Cable Termination
            cmdData.WriteUShort(System.Convert.ToUInt16(on));

            return (Comm.Execute(cmdData, true));
        }

        // Maintenance functions

        public virtual int ClearFaults()
        {
            // Command byte 119 is sent with no `SubCommand` and no payload, so the command byte
            // alone selects the action.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)119);       // 0x77

            return (Comm.Execute(cmdData, true));
        }

        public virtual int ResetStatistics(ushort index)
        {
            // Command byte 126 carries just the caller's index word and sets no `SubCommand`,
            // unlike the command-118 setters.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)126);       // 0x7E

            cmdData.WriteUShort(index);

            return (Comm.Execute(cmdData, true));
        }

        // Get Firmware versions

        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Command 130 takes one selector byte (3 to 7 across these getters) that picks which
            // version string to return. If the status is nonzero, the method returns at once and
            // leaves `firmwareNum` as the caller passed it.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)130);

            cmdData.WriteByte(3);   // ColdFire bootloader

            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            // Only the first `ReceivedDataLength` bytes of `ReceivedData` are decoded.
            // `Encoding.Default` depends on the runtime platform, and `Trim` removes leading and
            // trailing whitespace from the result.
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 4. It has the same early return on a nonzero status and the same decoding
            // as the other command-130 getters.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)130);

            cmdData.WriteByte(4);   // Comm card application

            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5. The `ref` string is assigned only after a zero status.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)130);

            cmdData.WriteByte(5);   // Comm card bootloader

            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 6. The reply is decoded the same way as the other version strings.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)130);

            cmdData.WriteByte(6);   // Comm card FPGA

            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Selector 7 follows the same pattern but writes into `partNum`, which is left
            // untouched when the status is nonzero.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(
                (byte)130);

            cmdData.WriteByte(7);   // DC control main FPGA

            int status = Comm.Execute(cmdData, true);
            if (status != 0)
                return status;

            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return status;
        }
    }
}
