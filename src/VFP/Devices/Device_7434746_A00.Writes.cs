/*
 * Builds AE Bus write packets for the device and sends each one through Comm.Execute. Each method
 * creates a new AEBusCmdData with a command number, sets a sub-command if the command uses one,
 * and appends the fields in the order they go on the wire. It then executes the packet with the
 * flag true and returns the int result. Most setup values use command 0x76, and the warning, CEX,
 * text-programming and FastDAQ writes use 0x57. The signed WriteEEPROM chains 0x5A, 0xCC, 0xBE,
 * AEUtility.SignTab and a second 0x5A, and it returns the first nonzero result. The methods write
 * no fields of their own, so call order matters only inside that chain.
 */
using System;
using AECommLibrary;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434746_A00
    {
        #region Writes

        // Setup writes: command 0x76 with the sub-command (and selector word) of the read on
        // command 0xF8 (READ_WRITE_SETUP), followed by the value.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Minimum and maximum (sub-commands 0x01 and 0x02) go as full 32-bit unsigned values,
            // while the gains below go as 16-bit words, so the parameter type fixes the field
            // width on the wire.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x01;
            AEBusPacket.WriteUInt(min);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the frequency step maximum.
        /// </summary>
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // This frame is the same as the minimum write; only the sub-command byte tells the
            // device which limit the value replaces.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x02;
            AEBusPacket.WriteUInt(max);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the step up gain.
        /// </summary>
        public virtual int SetStepUpGain(ushort gain)
        {
            // Step up and step down gains differ only in the sub-command, 0x03 versus 0x04, and
            // each carries one unsigned word.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x03;
            AEBusPacket.WriteUShort(gain);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the step down gain.
        /// </summary>
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x04;
            AEBusPacket.WriteUShort(gain);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the gamma threshold high.
        /// </summary>
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x06;
            // The caller's state becomes a selector word written before the threshold: 0 sends 2,
            // 1 sends 1, and any other value, negative ones included, sends 3. With state 0 and
            // threshold 500 the payload is the words 2 then 500.
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the gamma threshold low.
        /// </summary>
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            // This uses the same state-to-selector mapping as SetGammaThresholdHigh and differs
            // only in sub-command 0x07.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x07;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the max tuning count.
        /// </summary>
        public virtual int SetMaxTuningCount(ushort count)
        {
            // SetMaxTuningCountPulsing shares sub-command 0x08 but appends a word after the count,
            // so this write sends the count alone.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x08;
            AEBusPacket.WriteUShort(count);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the max tuning count pulsing.
        /// </summary>
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x08;
            AEBusPacket.WriteUShort(count);
            // This trailing signed word 1 is all that separates the pulsing write from
            // SetMaxTuningCount; a count of 20 goes out as the words 20 then 1.
            AEBusPacket.WriteShort(1);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the ignition mode.
        /// </summary>
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x0F;
            // The mode word is sent as given, with no check against the Ignition constants (Fixed
            // 0 through Configurable 4).
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the cex lock mode.
        /// </summary>
        public virtual int SetCexLockMode(ushort lockMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x10;
            AEBusPacket.WriteUShort(lockMode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the scan step size.
        /// </summary>
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x11;
            // The step size is a 32-bit field, unlike the 16-bit mode writes on either side of it.
            AEBusPacket.WriteUInt(stepSize);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the cex output mode.
        /// </summary>
        public virtual int SetCexOutputMode(ushort outputMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x14;
            AEBusPacket.WriteUShort(outputMode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the tuning step time.
        /// </summary>
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x16;
            AEBusPacket.WriteUShort(time);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the tuning step time.
        /// </summary>
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            // This overload puts the same state selector as the gamma thresholds (0 to 2, 1 to 1,
            // anything else to 3) before the time. The one-argument overload sends the time alone
            // under the same sub-command 0x16.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x16;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            AEBusPacket.WriteUShort(time);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the tuning gain delay.
        /// </summary>
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x17;
            AEBusPacket.WriteUShort(delay);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the IMD filter frequency.
        /// </summary>
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2B;
            AEBusPacket.WriteUShort(frequency);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the output phase offset.
        /// </summary>
        public virtual int SetOutputPhaseOffset(ushort outputPhaseOffset)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2C;
            AEBusPacket.WriteUShort(outputPhaseOffset);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the user power correction coefficient.
        /// </summary>
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2D;
            // The coefficient is written with WriteShort as a signed 16-bit field, so negative
            // corrections are accepted.
            AEBusPacket.WriteShort(coeff);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability mode.
        /// </summary>
        public virtual int SetAutoStabilityMode(ushort mode)
        {
            // All eight auto stability writes use sub-command 0x2F and differ only by the leading
            // selector word, with the value word after it. The selectors are 1 for mode, 2 for
            // start delay, 3 for enter threshold, 4 for exit threshold, 5 for ramp rate, 6 for
            // step size, and 7 and 8 for the two tuning thresholds.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(1);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability start delay.
        /// </summary>
        public virtual int SetAutoStabilityStartDelay(ushort startDelay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(2);
            AEBusPacket.WriteUShort(startDelay);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability enter threshold.
        /// </summary>
        public virtual int SetAutoStabilityEnterThreshold(ushort enterThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(3);
            AEBusPacket.WriteUShort(enterThreshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability exit threshold.
        /// </summary>
        public virtual int SetAutoStabilityExitThreshold(ushort exitThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(4);
            AEBusPacket.WriteUShort(exitThreshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability ramp rate.
        /// </summary>
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(5);
            AEBusPacket.WriteUShort(rampRate);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability step size.
        /// </summary>
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(6);
            AEBusPacket.WriteUShort(stepSize);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability tuning threshold1.
        /// </summary>
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(7);
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the auto stability tuning threshold2.
        /// </summary>
        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(8);
            AEBusPacket.WriteUShort(threshold);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the fixed frequency memory mode.
        /// </summary>
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x33;
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the variable to fixed tuning mode.
        /// </summary>
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            // Sub-command 0x34 carries a direction word first, then the mode word. This method
            // sends 0 and SetFixedToVariableTuningMode sends 1.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(0);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the fixed to variable tuning mode.
        /// </summary>
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(1);
            AEBusPacket.WriteUShort(mode);
            return Comm.Execute(AEBusPacket, true);
        }

        /// <summary>
        /// Sets the user readback filter config.
        /// </summary>
        public virtual int SetUserReadbackFilterConfig(byte userReadbackDAC, uint userFilterTimeConstant)
        {
            // The payload is one byte and then a 32-bit unsigned word, five bytes after the
            // sub-command.
            AEBusCmdData AEBusPacket = new AEBusCmdData(0x76);
            AEBusPacket.SubCommand = 0x35;
            AEBusPacket.WriteByte(userReadbackDAC);
            AEBusPacket.WriteUInt(userFilterTimeConstant);
            return Comm.Execute(AEBusPacket, true);
        }
        // Writes on command 0x57 with the sub-command of the read on command 207, and the
        // pulsing, loop, correction factor and EEPROM writes.
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            // The payload is a fixed word 1, then the latch state, then the code. The latch state
            // goes before the code although the parameters are declared the other way round.
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Sets the CEX output amplitude scale factor.
        /// </summary>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x32;
            // The destination word comes first in both sub-commands 0x32 and 0x33 and chooses the
            // target of the value that follows.
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Sets the CEX output phase calibration value.
        /// </summary>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(destination);
            // A zero word sits between destination and value, so this payload has three words
            // where the scale factor write has two.
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Sets the mux select.
        /// </summary>
        public virtual int SetMuxSelect()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            // The 0x63 writes carry a line of text instead of binary fields, and every string
            // these methods send ends with a newline.
            cmdData.WriteString("M0\n");
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Resets the config address pointer.
        /// </summary>
        public virtual int ResetConfigAddressPointer()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("R\n");
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Erases the config1.
        /// </summary>
        public virtual int EraseConfig1()
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("EC\n");
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Programs a hex record.
        /// </summary>
        public virtual int ProgramHexRecord(string hexString)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            // The record goes as the letter P, the caller's text unchanged, and a newline, in
            // three writes that form one line. VerifyHexRecord builds the same line with V in
            // place of P.
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Verifies a hex record.
        /// </summary>
        public virtual int VerifyHexRecord(string hexString)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Sets the calibration mode.
        /// </summary>
        public virtual int SetCalibrationMode(ushort mode)
        {
            var cmdData = new AEBusCmdData(0x57);
            cmdData.SubCommand = 0xF9;
            // The mode goes under sub-command 0xF9 with no selector word before it.
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // This check keeps the data inside the fixed 248-byte area before any packet is built.
            // A null array throws NullReferenceException at this line.
            if (data.Length > 248)
            {
                return -1;   // data in a block has 248 bytes 
            }
            AEBusCmdData cmdData = new AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            // The length byte holds the count of real bytes, which is at most 248 after the check
            // and so fits in a byte.
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            // The filler pads the data to the fixed area: 10 data bytes get 238 zero bytes, and an
            // empty array gets all 248.
            cmdData.WriteZeroFiller(248 - data.Length);

            // After the area comes a five-byte trailer: module, block offset, calibrated flag, the
            // constant 3 and a zero byte. The signed overload repeats this layout.
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            int result = Comm.Execute(cmdData, true);
            return result;            
        }
        /// <summary>
        /// This overload does the same block write as the one above and then, if it succeeds, signs
        /// the block. It fetches six parameter bytes with command 0xCC, reads the block back with
        /// 0xBE, calls AEUtility.SignTab, and writes 16 signature bytes at digitalSignatureAddr as
        /// a second 0x5A frame.
        /// </summary>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;   // data in a block has 248 bytes 
            }
            AEBusCmdData cmdData = new AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);

            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            int result = Comm.Execute(cmdData, true);
            // Each stage returns its first nonzero result at once, so no signature is made or
            // stored for a block that failed to write.
            if (result != 0)
            {
               return result;   
            }
            //Generate digital signature
            cmdData = new AEBusCmdData(0xCC);
            // Command 0xCC is sent with the single argument byte 3, and its reply supplies the
            // parameters passed to SignTab.
            cmdData.WriteByte(3);
            result = Comm.Execute(cmdData, true);     //send command
            if (result != 0)
            {
                return result;
            }
            byte[] paramArray = new byte[6];
            // Only the first six reply bytes are kept. Array.Copy throws if ReceivedData is null
            // or holds fewer than six bytes.
            Array.Copy(cmdData.ReceivedData, paramArray, 6);
            
            // cmdData is replaced by a new packet, so from here on the 0xCC reply survives only in
            // paramArray.
            cmdData = new AEBusCmdData(0xBE);     //cmd 190 --> EEPROM
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            // The 0xBE request names the module and block offset just written, together with the
            // same 3 used in the write trailer.
            cmdData.WriteByte((byte)3);
            result = Comm.Execute(cmdData, true);     //send command            
            if (result != 0)
            {
                return result;
            }            
            // SignTab receives the read-back bytes, the signature address, the six parameters and
            // 4. A nonzero return stops the method before anything is copied or written.
            result = AEUtility.SignTab(cmdData.ReceivedData, digitalSignatureAddr, paramArray, 4);
            if (result != 0)
            {
                return result;
            }
            
                //copy digital signature
            byte[] digitalSign = new byte[16];
            // The 16 signature bytes are taken from ReceivedData starting at digitalSignatureAddr.
            // Array.Copy throws if that address is greater than the buffer length minus 16.
            Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, digitalSign, 0, 16);

            //Save digital signature to EEPROM
            cmdData = new AEBusCmdData(0x5A);
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(digitalSign);            
            
            // The 16 signature bytes plus 232 filler bytes fill the same 248-byte area as the data
            // write, so both frames are the same size.
            cmdData.WriteZeroFiller(232);

            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            // The slot that carries writeCalibrated in the data write is fixed at 0 in the
            // signature frame.
            cmdData.WriteByte((byte)0);
            cmdData.WriteByte((byte)3);//block is first in data set of 3
            cmdData.WriteByte((byte)0);
            result = Comm.Execute(cmdData, true);
            return result;
        }
        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5C);
            // Command 0x5C takes the mode as its only payload byte, with no sub-command.
            cmdData.WriteByte(mode);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        /// <summary>
        /// Sets the measurement correction factors.
        /// </summary>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // The payload is two selector bytes followed by eight signed words in a fixed order.
            // The real K11, K12, K21 and K22 come first, then the reactive terms in the same
            // order, so swapping arguments changes which term the device receives.
            AEBusCmdData cmdData = new AEBusCmdData(0x62);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);
            int result = Comm.Execute(cmdData, true);
            return result;
        }
        public virtual int SetFastDAQDebugMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            // Sub-command 78 is 0x4E, and this write sends a first word of 0 before the mode.
            // SetFastDAQDebugChannelVariable uses the same sub-command, so calling it with channel
            // 0 sends a frame shaped exactly like this one.
            data.SubCommand = ((byte)(78));
            data.WriteUShort(0);
            data.WriteUShort(mode);
            return this.Comm.Execute(data, true);
        }
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect)
        {
            AECommLibrary.AEBusCmdData data = new AECommLibrary.AEBusCmdData(0x57);
            data.SubCommand = ((byte)(78));
            // The channel goes in the word where SetFastDAQDebugMode puts its fixed 0, and the
            // variable select follows it.
            data.WriteUShort(channel);
            data.WriteUShort(variableSelect);
            return this.Comm.Execute(data, true);
        }
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            // Frequencies over 32MHz are sent in 0.1 Hertz format
            AEBusCmdData cmdData = new AEBusCmdData(0x5d);
            cmdData.WriteByte(1); // 0.1Hz
            // The value is in tenths of a hertz, so 13.56 MHz is passed as 135,600,000, which fits
            // the 32-bit field whose maximum is 4,294,967,295.
            cmdData.WriteUInt(frequency); // set pulsing frequency
            return Comm.Execute(cmdData, true);
        }
        /// <summary>
        /// Sets the pulse duty cycle tenths.
        /// </summary>
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            // Command 0x60 sends the same leading byte 1 as SetPulseFrequencyTenths and then a
            // 16-bit word. The duty cycle in tenths therefore cannot exceed 65535, and 50.0 is
            // passed as 500.
            AEBusCmdData cmdData = new AEBusCmdData(0x60);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }
        #endregion // Writes
    }
}
