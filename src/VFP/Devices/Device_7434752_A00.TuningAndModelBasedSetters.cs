/*
 * Sends setting commands to the device. Each method builds an AEBusCmdData for command 118, sets a
 * sub-command number and appends payload fields in a fixed order with typed write calls. It then
 * passes the data to Comm.Execute with true and returns that int result unchanged. Several
 * sub-commands (52, 55, 69, 73, 75, 76 and 89) are shared by more than one method, and most of
 * those methods tell their settings apart by a leading selector value written before the setting.
 * No state is kept between calls, so as far as this code shows the methods can be called in any
 * order.
 */
#region

using AECommLibrary;

#endregion

namespace VFP.Devices
{
    internal partial class Device_7434752_A00
    {
        #region Interface Method Implementation
        /// <summary>
        /// Turns state into the selector word: 0 gives 2, 1 gives 1, and any other value gives 3.
        /// The time word follows it. For example, state 1 and time 50 produce the payload words 1,
        /// 50; state 7 and time 50 produce 3, 50.
        /// </summary>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 22;
            if (0 == state)
                data.WriteUShort(2);
            else if (1 == state)
                data.WriteUShort(1);
            else
                data.WriteUShort(3);
            // The time must come after the selector, because the two words are read by position.
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 23 carries only the delay, as a single unsigned 16-bit word with no
        /// selector.
        /// </summary>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 23;
            data.WriteUShort(delay);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The frequency is sent as given in one unsigned 16-bit word, so the method does no
        /// scaling or range check.
        /// </summary>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 43;
            data.WriteUShort(frequency);
            return Comm.Execute(data, true);
        }

        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 44;
            data.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The coefficient is written with WriteShort, so negative values such as -5 go out as a
        /// signed 16-bit field, not as an unsigned one.
        /// </summary>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 45;
            data.WriteShort(coeff);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 49 takes the mode word alone, and no check is made on its value.
        /// </summary>
        public virtual int SetUserLimitMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 49;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 51;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Writes the fixed selector 1 before the mode, giving a two-word payload under sub-command
        /// 52.
        /// </summary>
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 52;
            data.WriteUShort(1);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Uses the same sub-command 52 as SetFixedToVariableTuningMode but writes no leading
        /// selector. The payload is therefore the single mode word, and that word sits where the
        /// other method puts its selector 1.
        /// </summary>
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 52;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Mixes widths: one byte for the readback value, then an unsigned 32-bit time constant.
        /// Changing either parameter type changes the payload length and shifts every field after
        /// it.
        /// </summary>
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 53;
            data.WriteByte(UserReadbackDAC);
            data.WriteUInt(UserFilterTimeConstant);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// The payload has 20 fields. It opens with a leading signed word of 1, then enabled, duty
        /// cycle and the 32-bit frequency. Two per-state blocks follow, state one before state
        /// zero. Each block holds sync delay, setpoint, regulation mode, two zero spare words,
        /// auto-tuning, fixed frequency and tuning start frequency. Swapping the blocks or
        /// reordering fields inside one block changes which value lands in which position.
        /// </summary>
        public virtual int SetDualPulsingControls(ushort pulsingEnabled,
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
                                                  uint stateZeroTuningStartFreq)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 54;
            // The leading 1 is written as a signed short, while the other 16-bit fields here use
            // WriteUShort.
            data.WriteShort(1);
            data.WriteUShort(pulsingEnabled);
            data.WriteUShort(pulsingDutyCycle);
            data.WriteUInt(pulsingFrequency);

            data.WriteUInt(stateOneSyncDelay);
            data.WriteUInt(stateOneSetpoint);
            data.WriteUShort(stateOneRegulationMode);
            // The two zero spares sit between regulation mode and auto-tuning, so both state
            // blocks keep the same field-for-field layout.
            data.WriteUShort(0);    // Spare 1
            data.WriteUShort(0);    // Spare 2
            data.WriteUShort(stateOneAutoFreqTuning);
            data.WriteUInt(stateOneFixedFreq);
            data.WriteUInt(stateOneTuningStartFreq);

            // The state-zero block repeats the state-one layout exactly, so its fields must stay
            // in the same order.
            data.WriteUInt(stateZeroSyncDelay);
            data.WriteUInt(stateZeroSetpoint);
            data.WriteUShort(stateZeroRegulationMode);
            data.WriteUShort(0);    // Spare 1
            data.WriteUShort(0);    // Spare 2
            data.WriteUShort(stateZeroAutoFreqTuning);
            data.WriteUInt(stateZeroFixedFreq);
            data.WriteUInt(stateZeroTuningStartFreq);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 55 is shared by four setters. Selectors 1 to 3 are each followed by a 16-bit
        /// value and a trailing zero word; here selector 1 carries the memory type.
        /// </summary>
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;
            data.WriteUShort(1);
            data.WriteUShort(type);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 2 of sub-command 55 carries the trigger source, using the same three-word shape
        /// as selector 1.
        /// </summary>
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;
            data.WriteUShort(2);
            data.WriteUShort(source);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 3 of sub-command 55 carries the trigger position, again followed by a zero
        /// word.
        /// </summary>
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;
            data.WriteUShort(3);
            data.WriteUShort(position);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 4 carries an unsigned 32-bit rate and has no trailing zero word, unlike
        /// selectors 1 to 3.
        /// </summary>
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 55;
            data.WriteUShort(4);
            data.WriteUInt(rate);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Packs the three flags into one bit field: acquire sets value 1, force trigger sets 2 and
        /// stop sets 4. For example, acquire and stop together give 5, and all three give 7. When
        /// every flag is false the word 0 is still sent.
        /// </summary>
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 56;
            ushort fastDAQControl = (ushort)0;
            if (acquireData)
                fastDAQControl |= (ushort)1;
            if (forceTrigger)
                fastDAQControl |= (ushort)2;
            if (stopAcquisition)
                fastDAQControl |= (ushort)4;
            data.WriteUShort(fastDAQControl);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sends the state-one time before the state-zero time, followed by a zero word. Passing
        /// the arguments in the other order swaps the two ramps.
        /// </summary>
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 58;
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 62 carries only the sweep time, as one unsigned 16-bit word.
        /// </summary>
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 62;
            data.WriteUShort(SweepTime);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 63 carries only the ramp time, in the same single-word form.
        /// </summary>
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 63;
            data.WriteUShort(RampTime);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Uses the same three-word layout as SetPowerEdgeRampTime (state one, state zero, zero
        /// word), but under sub-command 64.
        /// </summary>
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 64;
            data.WriteUShort(state1Time);
            data.WriteUShort(state0Time);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 68 takes the window value alone, with no selector.
        /// </summary>
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 68;
            data.WriteUShort(window);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 69 is shared: selector 1 marks the pulse frequency threshold written after
        /// it.
        /// </summary>
        public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 69;
            data.WriteUShort(1);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 2 of sub-command 69 marks the duty cycle threshold.
        /// </summary>
        public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 69;
            data.WriteUShort(2);
            data.WriteUShort(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 71 takes the sample count alone.
        /// </summary>
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 71;
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 72 takes the low-scale value as one unsigned 16-bit word.
        /// </summary>
        public virtual int SetUserCardLowScale(ushort UserCardLowScale)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 72;
            data.WriteUShort(UserCardLowScale);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 0 of sub-command 73 sets the mask mode. Selectors 1 to 4 of the same
        /// sub-command are used for mask times by SetStatisticsPulseMaskTime.
        /// </summary>
        public virtual int SetStatisticsPulseMaskMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 73;
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Picks the selector from state and mode: state 1 with mode 0 gives 1, state 1 with any
        /// other mode gives 3, any other state with mode 0 gives 2, and otherwise 4. For example,
        /// state 0 and mode 1 give selector 4. Any state other than 1 is handled the same as 0.
        /// </summary>
        public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 73;
            if (1 == state)
            {
                if (0 == mode)
                    data.WriteUShort(1);
                else
                    data.WriteUShort(3);
            }
            else
            {
                if (0 == mode)
                    data.WriteUShort(2);
                else
                    data.WriteUShort(4);
            }
            // The time word always follows the selector chosen above.
            data.WriteUShort(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 74 is sent with selector 1 ahead of the rate word.
        /// </summary>
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 74;
            data.WriteUShort(1);
            data.WriteUShort(rate);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 75 is shared: selector 1 marks the general sample count.
        /// </summary>
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 75;
            data.WriteUShort(1);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 2 of sub-command 75 marks the pulsing sample count.
        /// </summary>
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 75;
            data.WriteUShort(2);
            data.WriteUShort(count);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 76 is shared by five setters. Each writes a selector from 1 to 5 and then
        /// one unsigned 32-bit value; here selector 1 carries the start delay.
        /// </summary>
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;
            data.WriteUShort(1);
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 2 of sub-command 76 carries the maximum tuning count.
        /// </summary>
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;
            data.WriteUShort(2);
            data.WriteUInt(count);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 3 of sub-command 76 carries the tuning step time as a 32-bit value.
        /// </summary>
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;
            data.WriteUShort(3);
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 4 of sub-command 76 carries the step minimum.
        /// </summary>
        public virtual int SetFastIgnitionStepMinimum(uint minimum)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;
            data.WriteUShort(4);
            data.WriteUInt(minimum);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Selector 5 of sub-command 76 carries the step maximum. The method does not check it
        /// against the minimum set through selector 4.
        /// </summary>
        public virtual int SetFastIgnitionStepMaximum(uint maximum)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 76;
            data.WriteUShort(5);
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Writes three words in a fixed order: minimum, maximum, inflection. No check is made that
        /// minimum is not above maximum.
        /// </summary>
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 77;
            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Maps state to the selector: 1 gives 1, 0 gives 2, and any other value gives 0. The
        /// direction word follows it. For example, state 0 and dir 1 produce the words 2, 1.
        /// </summary>
        public virtual int SetFrequencyStepDirection(int state, ushort dir)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 78;
            if (1 == state)
                data.WriteUShort(1);
            else if (0 == state)
                data.WriteUShort(2);
            else
                data.WriteUShort(0);
            data.WriteUShort(dir);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 81 takes the mask mode word alone.
        /// </summary>
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 81;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Writes selector 1, then the minimum and maximum as unsigned 32-bit values in that order.
        /// The bounds are sent as given, even if the minimum is larger.
        /// </summary>
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 83;
            data.WriteUShort(1);
            data.WriteUInt(minimum);
            data.WriteUInt(maximum);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Sub-command 86 takes the acquisition mode word alone.
        /// </summary>
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 86;
            data.WriteUShort(mode);
            return Comm.Execute(data, true);
        }
        /// <summary>
        /// Sends a 16-bit register value followed by an unsigned 32-bit count, so the payload mixes
        /// widths.
        /// </summary>
        public virtual int SetUserCardNumberExternalFeedbackInputs(ushort externalReg, uint num)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 88;
            data.WriteUShort(externalReg);
            data.WriteUInt(num);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Every sub-command 89 setter uses the same layout: a parameter index byte, then a flag
        /// byte that is 2 when state is 0 and 0 for any other state, then a 32-bit value. Here the
        /// index is 0; for example, state 0 and mode 5 produce bytes 0, 2, then 5 as a 32-bit
        /// value.
        /// </summary>
        public virtual int SetModelBasedTuningMode(int state, uint mode)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(0);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(mode);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 1 of sub-command 89 carries the reference angle as an unsigned 32-bit value.
        /// </summary>
        public virtual int SetModelBasedReferenceAngle(int state, uint angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(1);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(angle);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 2 of sub-command 89 carries the loop coefficient, written unsigned.
        /// </summary>
        public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(2);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(coefficient);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 3 carries the detune angle through WriteInt, so negative angles are sent as signed
        /// 32-bit values.
        /// </summary>
        public virtual int SetModelBasedDetuneAngle(int state, int angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(3);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(angle);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 4 carries the initial gamma threshold as an unsigned value.
        /// </summary>
        public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(4);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 7 carries a signed angle, using the same byte layout as index 3.
        /// </summary>
        public virtual int SetModelBasedDetuneAngleTenths(int state, int angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(7);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(angle);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 9 carries the ignition detune angle, also as a signed 32-bit value.
        /// </summary>
        public virtual int SetModelBasedIgnitionDetuneAngle(int state, int angle)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(9);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(angle);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 10 carries the gamma reference point as an unsigned value.
        /// </summary>
        public virtual int SetGammaReferencePoint(int state, uint point)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(10);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(point);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 11 carries the real part through WriteInt, so negative references keep their sign.
        /// </summary>
        public virtual int SetGammaReferenceReal(int state, int reference)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(11);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(reference);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 12 carries the imaginary part, written signed like index 11.
        /// </summary>
        public virtual int SetGammaReferenceImaginary(int state, int reference)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(12);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(reference);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 13 carries the ignition duration as an unsigned 32-bit value.
        /// </summary>
        public virtual int SetModelBasedIgnitionDuration(int state, uint duration)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(13);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(duration);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 14 carries the phase angle target, written signed so that negative targets can be
        /// sent.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleTarget(int state, int target)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(14);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteInt(target);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 15 carries the tolerance as an unsigned value.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleTolerance(int state, uint tolerance)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(15);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(tolerance);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Index 16 carries the fault threshold, with the same state-to-flag mapping: 0 gives 2 and
        /// anything else gives 0.
        /// </summary>
        public virtual int SetModelBasedPhaseAngleFaultThreshold(int state, uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(118);
            data.SubCommand = 89;
            data.WriteByte(16);
            if (0 == state)
                data.WriteByte(2);
            else
                data.WriteByte(0);
            data.WriteUInt(threshold);
            return Comm.Execute(data, true);
        }
        #endregion
    }
}
