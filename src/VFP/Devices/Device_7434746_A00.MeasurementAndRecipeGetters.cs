/*
 * Reads measurements, latch states, recipe settings, recipe status, EEPROM blocks, pulse settings
 * and firmware revision strings from the device, one bus transaction per call. Each method builds
 * an AEBusCmdData from a command byte, appends selector bytes that pick the item within that
 * command, and passes it to Comm.Execute. A nonzero status from Execute is returned at once,
 * before any output is written, so ref outputs keep the caller's values and out outputs keep the
 * zero they were set to first. On status 0 the reply is decoded at fixed offsets with
 * BitConverter, which uses the host byte order, or is copied or turned into text. No method keeps
 * state between calls.
 */
using System;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00
    {
        /// <summary>
        /// Command 0xB5 with one selector byte; the four SPI ADC getters differ only in that
        /// selector (2, 3, 4 and 5). The output is replaced with a new array sized by
        /// ReceivedDataLength and filled from the start of ReceivedData, so a zero-length reply
        /// gives an empty array and the caller's old array is never written into.
        /// </summary>
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB5);
            cmd.WriteByte((byte)2);
            // The reply is read from cmd after this call; 0 is the only status treated as success,
            // and any other value goes back to the caller unchanged.
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return commStatus;
        }

        /// <summary>
        /// Same request and copy as GetSPIUserCardADCData with selector 3.
        /// </summary>
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB5);
            cmd.WriteByte((byte)3);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return commStatus;
        }

        /// <summary>
        /// Same request and copy with selector 4.
        /// </summary>
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB5);
            cmd.WriteByte((byte)4);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return commStatus;
        }

        /// <summary>
        /// Same request and copy with selector 5.
        /// </summary>
        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB5);
            cmd.WriteByte((byte)5);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return commStatus;
        }

        /// <summary>
        /// Command 0xB6 returns four signed 32-bit values back to back, at bytes 0-3, 4-7, 8-11 and
        /// 12-15, assigned in the order reflectedQ, reflectedI, forwardQ, forwardI. This getter
        /// uses selector 0 and the next two use 1 and 2 with identical decoding. A reply shorter
        /// than 16 bytes makes BitConverter.ToInt32 throw ArgumentException.
        /// </summary>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB6);
            cmd.WriteByte((byte)0);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
            return commStatus;
        }

        /// <summary>
        /// Identical to the uncorrected getter except for selector 1.
        /// </summary>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB6);
            cmd.WriteByte((byte)1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
            return commStatus;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB6);
            cmd.WriteByte((byte)2);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);
            return commStatus;
        }

        /// <summary>
        /// Command 0xB7 with selector 0 is decoded as a single byte; only ReceivedData[0] is read,
        /// so any further reply bytes are ignored.
        /// </summary>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB7);
            cmd.WriteByte(0);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = cmd.ReceivedData[0];
            return commStatus;
        }

        /// <summary>
        /// Selector 1 of command 0xB7, with the same single-byte decoding as the user card latch.
        /// </summary>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xB7);
            cmd.WriteByte(1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = cmd.ReceivedData[0];
            return commStatus;
        }

        /// <summary>
        /// Recipe reads use command 0xBC with a four-byte request: recipe number, a section byte (0
        /// for values of the whole recipe, 1 for values of one step), a step index (0 when the
        /// section is 0), and a field selector. Every reply is read as one signed 32-bit value from
        /// offset 0, whatever the field.
        /// </summary>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            // Section 0 with step 0 addresses the recipe as a whole; the field byte that follows
            // picks 0, 1 or 2 across the three recipe-level getters.
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);//number of recipe steps
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            // Fewer than four reply bytes would make ToInt32 throw ArgumentException.
            steps = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);//number of recipe iterations
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x02);//final output on or off
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            outputState = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Step-level read: section byte 1, then the caller's step index, then a field byte, here
        /// 0. The other step getters keep this layout with fields 1 to 6; for example recipe 3,
        /// step 2 with the setpoint field sends 3, 1, 2, 2.
        /// </summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x00);//step type
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x01);//step duration
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);//step setpoint
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Overload where state picks the section byte: state 0 sends 0x02, and any other value
        /// sends 0x01, which makes the request identical to the overload without state. Example:
        /// recipe 3, step 2, state 0 sends 3, 2, 2, 2; state 5 sends 3, 1, 2, 2. The ramp mode,
        /// ramp rate, freq mode and frequency overloads with state follow the same rule.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);//step setpoint
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 3 in the step-level layout, with section byte 1.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);//step ramp mode
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 3 with the state rule from the setpoint overload: 0 sends section 0x02, nonzero
        /// sends 0x01.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);//step ramp mode
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 4 in the step-level layout, with section byte 1.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);//step ramp rate
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 4 with the same state rule: 0 sends section 0x02, nonzero sends 0x01.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);//step ramp rate
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 5 in the step-level layout, with section byte 1.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);//step freq mode
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 5 with the same state rule: 0 sends section 0x02, nonzero sends 0x01.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);//step freq mode
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 6 in the step-level layout, with section byte 1.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);//step frequency
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Field 6 with the same state rule: 0 sends section 0x02, nonzero sends 0x01.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbc);
            cmd.WriteByte(recipe);
            if (state == 0)
            {
                cmd.WriteByte(0x02);
            }
            else
            {
                cmd.WriteByte(0x01);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);//step frequency
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Out parameters must be assigned on every path, so all four are zeroed before the
        /// request, and a failed Execute leaves the caller with zeros.
        /// </summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Command 0xBD with selector 1 returns a packed five-byte status.
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbd);
            cmd.WriteByte(1);       //Get Recipe Status
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;

            // Reply layout: byte 0 recipe, bytes 1-2 an unsigned 16-bit iteration value in host
            // byte order, byte 3 step, byte 4 flags. A reply shorter than five bytes makes these
            // reads throw.
            activeRecipe = cmd.ReceivedData[0];
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];

            return commStatus;
        }
        /// <summary>
        /// Sends the same request as GetRecipeStatus and keeps only byte 0 of the reply, so it
        /// still costs a full status transaction.
        /// </summary>
        public virtual int GetActiveRecipe(ref byte activeRecipe)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xbd);
            cmd.WriteByte((byte)1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            activeRecipe = cmd.ReceivedData[0];
            return commStatus;
        }

        /// <summary>
        /// Command 0xBE with module ID, block offset and a fixed third byte of 3. The reply is
        /// copied as exactly 248 bytes whatever ReceivedDataLength says, so Array.Copy throws
        /// ArgumentException if ReceivedData holds fewer than 248 bytes, and any bytes past 248 are
        /// dropped.
        /// </summary>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBE);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte((byte)3);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);
            return commStatus;
        }

        /// <summary>
        /// The payload byte repeats the command byte 0xC0, and the mode is read as an unsigned
        /// 16-bit value from reply bytes 0-1.
        /// </summary>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC0);
            cmd.WriteByte((byte)0xC0);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Command 0xC1 with no payload; the Tenths variant sends the same command with payload
        /// byte 1. Both read an unsigned 32-bit value from offset 0, so any difference in units
        /// comes from the device reply, not from this code.
        /// </summary>
        public virtual int GetPulseFrequency(out uint freq)
        {
            // Zeroed first so the out parameter is assigned on the early-return path.
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC1);
            cmd.WriteByte(1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Command 0xC4 with no payload. GetPulseDutyCycleTenths adds payload byte 1, and both read
        /// an unsigned 16-bit value from bytes 0-1 after zeroing the output for the failure path.
        /// </summary>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC4);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commStatus;
        }

        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC4);
            cmd.WriteByte(1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commStatus;
        }

        /// <summary>
        /// Command 0xC6 with a selector naming the component; the revision getters use selectors 1,
        /// 4, 5, 6, 7, 8, 13 and 14 and differ in nothing else. The first ReceivedDataLength bytes
        /// are decoded with Encoding.Default, which depends on the runtime and the system code
        /// page, and leading and trailing white space is removed; an empty reply gives an empty
        /// string.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(1);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        /// <summary>
        /// Selector 4, decoded and trimmed as in the FPGA revision getter.
        /// </summary>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(4);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
            return commStatus;
        }

        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(5);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        /// <summary>
        /// Selector 6; selectors 7 and 8 below use the same decoding.
        /// </summary>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(6);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(7);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(8);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        /// <summary>
        /// Selector 13; the bootloader getter that follows uses 14.
        /// </summary>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(13);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }

        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(14);
            int commStatus = this.Comm.Execute(cmd, true);
            if (commStatus != 0) return commStatus;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return commStatus;
        }
    }
}
