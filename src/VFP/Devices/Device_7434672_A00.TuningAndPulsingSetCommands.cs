/*
 * Builds and sends AE bus write commands for one device model. Each public method creates an
 * AEBusCmdData for a command number and sets a sub-command where one command number covers several
 * settings. It then appends the payload fields in a fixed order and passes the object to
 * Comm.Execute, returning its Int32 status unchanged. Most settings share command 118 and differ
 * only in sub-command and, for some, a leading selector word, so the order and width of the Write
 * calls is the wire layout. The methods hold no state of their own. The signed WriteEEPROM
 * overload chains four bus commands and stops at the first nonzero status.
 */
namespace VFP.Devices
{
    using System;
    using AECommLibrary;
    using VFP.Lib;

    internal partial class Device_7434672_A00
    {
        #region Unsigned Write Commands
        /// <summary>
        /// Command 87 with sub-command 51 carries three 16-bit words in order: destination, a zero
        /// word, then the value.
        /// </summary>
        public virtual Int32 SetCEXOutputPhaseCalibrationValue(UInt16 destination, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(87);

            cmd.SubCommand = 51;
            cmd.WriteUShort(destination);
            // This constant zero sits between destination and value, so the device reads the value
            // from the third word; dropping it shifts value into the second slot.
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Takes no arguments; command 87 with sub-command 69 is sent with a single zero word as
        /// its whole payload.
        /// </summary>
        public virtual Int32 ClearDCLatchedFaultLog()
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(87);

            aeBusCmdData.SubCommand = 69;
            aeBusCmdData.WriteUShort(0);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Shares command 87 with the two methods above; only sub-command 249 and the one mode word
        /// differ.
        /// </summary>
        public virtual Int32 SetCalibrationMode(UInt16 mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(87);

            aeBusCmdData.SubCommand = 249;
            aeBusCmdData.WriteUShort(mode);

            return Comm.Execute(aeBusCmdData, true);
        }
        #endregion

        #region Unsigned Read/Write Commands

        #region EEPROM Write Data Methods
        /// <summary>
        /// Sends one EEPROM write as command 90 with a fixed-size layout: address, length byte, a
        /// 248-byte data area, module, block offset, the calibrated flag, then the constant bytes 3
        /// and 0. A null data array throws at the length check before anything is sent.
        /// </summary>
        public virtual Int32 WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, Boolean writeCalibrated, Byte[] data)
        {
            // The data area is exactly 248 bytes, so longer arrays are rejected locally with -1
            // and no bus traffic; exactly 248 bytes is accepted with no padding.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData aeBusCmdData = new AEBusCmdData(90);

            aeBusCmdData.WriteByte(address);
            aeBusCmdData.WriteByte((Byte)data.Length);
            aeBusCmdData.WriteByteArray(data);
            // Pads the data area out to 248 bytes so the fields after it always land at the same
            // offsets; for example, 10 data bytes get 238 zero bytes, and an empty array gets all
            // 248.
            aeBusCmdData.WriteZeroFiller(248 - data.Length);
            aeBusCmdData.WriteByte(moduleID);
            aeBusCmdData.WriteByte(blockOffset);
            aeBusCmdData.WriteBool(writeCalibrated);
            aeBusCmdData.WriteByte(3);
            aeBusCmdData.WriteByte(0);
            Int32 retVal = Comm.Execute(aeBusCmdData, true);
            
            return retVal;
        }

        /// <summary>
        /// Writes the data like the unsigned overload, then signs the block and writes the 16-byte
        /// signature back to digitalSignatureAddr in the same block. Steps run strictly in order
        /// and the first nonzero status from any step is returned with no later step sent. A
        /// failure after the first write therefore leaves the new data written but unsigned.
        /// </summary>
        public virtual Int32 WriteEEPROM(Byte moduleID, Byte blockOffset, Byte address, Boolean writeCalibrated, Byte digitalSignatureAddr, Byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData aeBusCmdData = new AEBusCmdData(90);

            aeBusCmdData.WriteByte(address);
            aeBusCmdData.WriteByte((Byte)data.Length);
            aeBusCmdData.WriteByteArray(data);
            aeBusCmdData.WriteZeroFiller(248 - data.Length);
            aeBusCmdData.WriteByte(moduleID);
            aeBusCmdData.WriteByte(blockOffset);
            aeBusCmdData.WriteBool(writeCalibrated);
            aeBusCmdData.WriteByte(3);
            aeBusCmdData.WriteByte(0);
            Int32 retVal = Comm.Execute(aeBusCmdData, true);

 
            // Nothing is read or signed unless the data write itself returned zero.
            if (retVal != 0)
            {
                return retVal;
            }

            // Command 204 with byte 3 is sent only to obtain its reply, whose first six bytes feed
            // the signing call below.
            aeBusCmdData = new AEBusCmdData(204);
            aeBusCmdData.WriteByte(3);
            retVal = Comm.Execute(aeBusCmdData, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // Array.Copy throws if the reply holds fewer than six bytes, so that case surfaces as
            // an exception rather than a status code.
            Byte[] deviceSN = new Byte[6];
            Array.Copy(aeBusCmdData.ReceivedData, deviceSN, 6);

            // Reads the module/block back with command 190; this runs only after the data write
            // succeeded, so the buffer handed to SignTab is read after the new bytes were sent.
            aeBusCmdData = new AEBusCmdData(190);
            aeBusCmdData.WriteByte(moduleID);
            aeBusCmdData.WriteByte(blockOffset);
            aeBusCmdData.WriteByte(3);
            retVal = Comm.Execute(aeBusCmdData, true);

            if (retVal != 0)
            {
                return retVal;
            }

            // SignTab receives the block buffer, the signature offset, the six reply bytes and the
            // constant 4; a nonzero result is returned as the method's status and no signature is
            // written.
            retVal = AEUtility.SignTab(aeBusCmdData.ReceivedData, digitalSignatureAddr, deviceSN, 4);

            if (retVal != 0)
            {
                return retVal;
            }

            Byte[] signature = new Byte[16];
            // Takes the 16 bytes at digitalSignatureAddr from the block buffer after SignTab has
            // returned; it is the same array object passed to SignTab. An offset within 16 bytes
            // of the buffer's end makes Array.Copy throw.
            Array.Copy(aeBusCmdData.ReceivedData, digitalSignatureAddr, signature, 0, 16);

            aeBusCmdData = new AEBusCmdData(90);
            aeBusCmdData.WriteByte(digitalSignatureAddr);
            aeBusCmdData.WriteByte(16);
            aeBusCmdData.WriteByteArray(signature);
            // Same 248-byte data area as the first write: 16 signature bytes plus 232 zero bytes.
            aeBusCmdData.WriteZeroFiller(248 - 16);
            aeBusCmdData.WriteByte(moduleID);
            aeBusCmdData.WriteByte(blockOffset);
            // A literal zero takes the place of the calibrated flag here, so the signature write
            // never uses writeCalibrated; the two bytes after it match the first write.
            aeBusCmdData.WriteByte(0);
            aeBusCmdData.WriteByte(3);
            aeBusCmdData.WriteByte(0);
            retVal = Comm.Execute(aeBusCmdData, true);
            
            return retVal;
        }
        #endregion

        #region Unsigned Read/Write Frequency Commands
        /// <summary>
        /// Command 92 carries only the single mode byte.
        /// </summary>
        public virtual Int32 SetLoopControlMode(byte mode)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(92);

            aeBusCmdData.WriteByte(mode);

            return Comm.Execute(aeBusCmdData, true);
        }
        #endregion

        #region Unsigned Read/Write Method Commands
        public virtual Int32 SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(93);

            // The frequency goes out as one 32-bit field; the duty cycle below uses command 96
            // with a 16-bit field.
            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(96);

            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Command 98 takes destination and matrix bytes, then eight signed 16-bit factors: the
        /// four real ones first, then the four reactive ones, each group in K11, K12, K21, K22
        /// order. Swapping arguments of the same type compiles silently, so call sites must follow
        /// this order.
        /// </summary>
        public virtual Int32 SetMeasurementCorrectionFactors(Byte destination, Byte matrix,
         Int16 realK11, Int16 realK12, Int16 realK21, Int16 realK22,
         Int16 reacK11, Int16 reacK12, Int16 reacK21, Int16 reacK22)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(98);

            aeBusCmdData.WriteByte(destination);
            aeBusCmdData.WriteByte(matrix);
            aeBusCmdData.WriteShort(realK11);
            aeBusCmdData.WriteShort(realK12);
            aeBusCmdData.WriteShort(realK21);
            aeBusCmdData.WriteShort(realK22);
            aeBusCmdData.WriteShort(reacK11);
            aeBusCmdData.WriteShort(reacK12);
            aeBusCmdData.WriteShort(reacK21);
            aeBusCmdData.WriteShort(reacK22);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Overrides a base member; command 99 carries the PIN string followed by zero filler of 32
        /// minus the string's character count, so a 6-character PIN gets 26 filler bytes.
        /// </summary>
        public override Int32 SetPINNumber(String PIN)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(99);
            
            aeBusCmdData.WriteString(PIN);
            aeBusCmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Same as the PIN-only override but with a 16-bit section word ahead of the string; the
        /// filler still counts only the PIN's characters, not the section word.
        /// </summary>
        public override Int32 SetPINNumber(UInt16 section, String PIN)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(99);

            aeBusCmdData.WriteUShort(section);
            aeBusCmdData.WriteString(PIN);
            aeBusCmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Command 118 groups many tuning settings by sub-command; here 1 and 2 carry 32-bit step
        /// limits, while 3 and 4 below carry 16-bit gains.
        /// </summary>
        public virtual Int32 SetFrequencyStepMinimum(UInt32 min)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 1;
            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFrequencyStepMaximum(UInt32 max)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 2;
            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 3;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 4;
            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 6;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Same sub-command as the one-argument overload, but a selector word precedes the
        /// threshold: state 0 sends 2, state 1 sends 1, and any other value, such as -1 or 5, sends
        /// 3.
        /// </summary>
        public virtual Int32 SetGammaThresholdHigh(Int32 state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 6;

            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }


            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 7;
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Uses the same state-to-selector mapping as the high threshold, under sub-command 7.
        /// </summary>
        public virtual Int32 SetGammaThresholdLow(Int32 state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 7;

            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 8;
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Shares sub-command 8 with SetMaxTuningCount; the only difference is a trailing signed
        /// word of 1 after the count.
        /// </summary>
        public virtual Int32 SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            // Removing this word makes the packet identical to SetMaxTuningCount's.
            cmd.WriteShort(1);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 15;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 17 sends the step size as a 32-bit value, unlike most of the neighbouring
        /// settings, which are 16-bit.
        /// </summary>
        public virtual Int32 SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 17;
            cmd.WriteUInt(stepSize);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 20;
            cmd.WriteUShort(OutputMode);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 22;
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector mapping matches the gamma thresholds: state 0 sends 2, state 1 sends 1,
        /// anything else sends 3, followed by the time word.
        /// </summary>
        public virtual Int32 SetTuningStepTime(Int32 state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 22;

            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }


            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 44;
            cmd.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetUserPowerCorrectionCoefficient(Int16 coeff)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 45;
            cmd.WriteShort(coeff);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetUserLimitMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 49;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 51;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 52 with a leading word of 1 before the mode; SetVariableToFixedTuningMode
        /// uses the same sub-command but sends the mode alone, so the packet length and first word
        /// are what separate the two.
        /// </summary>
        public virtual Int32 SetFixedToVariableTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 52;
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetVariableToFixedTuningMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 52;
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 53 packs an 8-bit readback selector followed by a 32-bit time constant.
        /// </summary>
        public virtual Int32 SetUserReadbackFilterConfig(Byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(118);

            aeBusCmdData.SubCommand = 53;
            aeBusCmdData.WriteByte(UserReadbackDAC);
            aeBusCmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Sends every dual-pulsing field in one sub-command 54 packet: a leading signed 2, the
        /// three shared pulsing fields, then the state 1 block, then the state 0 block. State 1 is
        /// written before state 0, the reverse of their numbers. Only the state 0 block carries a
        /// maximum on-time.
        /// </summary>
        public virtual Int32 SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency,
          // State 1
          UInt32 state1SyncDelay, UInt32 state1Setpoint, UInt16 state1RegulationMode, UInt16 state1AutoFreqTuning,
          UInt32 state1FixedFreq,
          UInt32 state1TuningStartFreq,
          // State 0
          UInt32 state0SyncDelay, UInt32 state0Setpoint, UInt16 state0RegulationMode, UInt16 state0AutoFreqTuning,
          UInt32 state0FixedFreq,
          UInt32 state0TuningStartFreq, UInt32 state0MaxOnTime)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(118);

            aeBusCmdData.SubCommand = 54;
            // This constant 2 is always the first word and comes before pulsingEnabled; the field
            // offsets that follow depend on it.
            aeBusCmdData.WriteShort(2);
            aeBusCmdData.WriteUShort(pulsingEnabled);
            aeBusCmdData.WriteUShort(pulsingDutyCycle);
            aeBusCmdData.WriteUInt(pulsingFrequency);
            // State 1
            aeBusCmdData.WriteUInt(state1SyncDelay);
            aeBusCmdData.WriteUInt(state1Setpoint);
            aeBusCmdData.WriteUShort(state1RegulationMode);
            aeBusCmdData.WriteUShort(0); // Reserved 0
            aeBusCmdData.WriteUShort(0); // Reserved 1
            aeBusCmdData.WriteUShort(state1AutoFreqTuning);
            aeBusCmdData.WriteUInt(state1FixedFreq);
            aeBusCmdData.WriteUInt(state1TuningStartFreq);
            // State 0
            aeBusCmdData.WriteUInt(state0SyncDelay);
            aeBusCmdData.WriteUInt(state0Setpoint);
            aeBusCmdData.WriteUShort(state0RegulationMode);
            aeBusCmdData.WriteUShort(0); // Reserved 0
            aeBusCmdData.WriteUShort(0); // Reserved 1
            aeBusCmdData.WriteUShort(state0AutoFreqTuning);
            aeBusCmdData.WriteUInt(state0FixedFreq);
            aeBusCmdData.WriteUInt(state0TuningStartFreq);
            // Only state 0 ends with this field; the state 1 block stops at its tuning start
            // frequency.
            aeBusCmdData.WriteUInt(state0MaxOnTime);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Sub-command 55 picks a fast-DAQ setting by its first word: 1 memory type, 2 trigger
        /// source, 3 trigger position, 4 sample rate. Selectors 1 to 3 send a 16-bit value followed
        /// by a zero word.
        /// </summary>
        public virtual Int32 SetFastDAQMemoryType(UInt16 type)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);
            cmd.WriteUShort(type);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFastDAQTriggerSource(UInt16 source)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFastDAQTriggerPosition(UInt16 position)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);
            cmd.WriteUShort(position);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selector 4 sends its value as 32 bits and omits the trailing zero word used by selectors
        /// 1 to 3.
        /// </summary>
        public virtual Int32 SetFastDAQSampleRate(UInt32 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);
            cmd.WriteUInt(rate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Folds the three flags into one word as bits: acquire is 1, force trigger is 2, stop is
        /// 4. For example, acquire plus stop gives 1 | 4 = 5, and all false gives 0.
        /// </summary>
        public virtual Int32 SetFastDAQControl(Boolean acquireData, Boolean forceTrigger, Boolean stopAcquisition)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);
            cmd.SubCommand = 56;
            UInt16 data = 0;
            if (acquireData)
            {
                data = (UInt16)(data | 1);
            }

            if (forceTrigger)
            {
                data = (UInt16)(data | 2);
            }

            if (stopAcquisition)
            {
                data = (UInt16)(data | 4);
            }

            // Flags are only set, never checked against each other, so any combination, including
            // acquire with stop, is sent as given.
            cmd.WriteUShort(data);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Equivalent to the three-argument overload with offStateTime set to 0; the third word
        /// must still be sent.
        /// </summary>
        public virtual Int32 SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends all three ramp times in state 1, state 0, off-state order.
        /// </summary>
        public virtual Int32 SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time, UInt16 offStateTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(offStateTime);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFastIgnitionSweepTime(UInt16 SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// The selector here maps differently from the gamma and tuning-step overloads: state 0
        /// sends 0 and every other value, including 2 or -1, sends 1.
        /// </summary>
        public virtual Int32 SetFastIgnitionSweepTime(Int32 state, UInt16 SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 62;

            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            cmd.WriteUShort(SweepTime);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFastIgnitionRampTime(UInt16 RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Uses the same 0-or-1 selector rule as the sweep time, under sub-command 63.
        /// </summary>
        public virtual Int32 SetFastIgnitionRampTime(Int32 state, UInt16 RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 63;

            if (state == 0)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            cmd.WriteUShort(RampTime);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 64 has no off-state overload; its third word is always zero.
        /// </summary>
        public virtual Int32 SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetStatisticsTimeWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 68;
            cmd.WriteUShort(window);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 69 is shared: selector word 1 makes the threshold a pulse-frequency limit,
        /// and 2 in the next method makes it a duty-cycle limit.
        /// </summary>
        public virtual Int32 SetPulseFrequencyWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 69;
            cmd.WriteUShort(1);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetPulseDutyCycleWarningThreshold(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 69;
            cmd.WriteUShort(2);
            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetStatisticsPulseFreqDutySampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 71;
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetUserCardLowScale(UInt16 UserCardLowScale)
        {
            AEBusCmdData aeBusCmdData = new AEBusCmdData(118);

            aeBusCmdData.SubCommand = 72;
            aeBusCmdData.WriteUShort(UserCardLowScale);

            return Comm.Execute(aeBusCmdData, true);
        }

        /// <summary>
        /// Sub-command 73 with selector 0 sets the mask mode; selectors 1 to 4 in the next method
        /// set mask times.
        /// </summary>
        public virtual Int32 SetStatisticsPulseMaskMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 73;
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Selects the time slot from state and mode: state 1 with mode 0 gives 1, state 1 with any
        /// other mode gives 3, any other state with mode 0 gives 2, and otherwise 4. For example,
        /// state 0 and mode 2 send 4.
        /// </summary>
        public virtual Int32 SetStatisticsPulseMaskTime(UInt16 time, Int32 state, Int32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 73;
            cmd.WriteUShort((UInt16)(state == 1 ? (mode == 0 ? 1 : 3) : (mode == 0 ? 2 : 4)));
            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 74 always sends selector 1 before the rate.
        /// </summary>
        public virtual Int32 SetStatisticsSampleRate(UInt16 rate)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 74;
            cmd.WriteUShort(1);
            cmd.WriteUShort(rate);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 75 uses selector 1 here and selector 2 for the pulsing sample count below.
        /// </summary>
        public virtual Int32 SetStatisticsSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 75;
            cmd.WriteUShort(1);
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetStatisticsPulsingSampleCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 75;
            cmd.WriteUShort(2);
            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sub-command 76 uses selector 1 for the start delay and 2 for the max tuning count; both
        /// values are sent as 32 bits after the 16-bit selector.
        /// </summary>
        public virtual Int32 SetFastIgnitionStartDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 76;
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        public virtual Int32 SetFastIgnitionMaxTuningCount(UInt32 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(118);

            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);

            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion
    }
}
