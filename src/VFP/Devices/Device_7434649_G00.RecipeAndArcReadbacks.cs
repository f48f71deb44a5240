/*
 * Reads recipe, firmware revision, arc-handling, network, fault-text and diagnostic values from
 * the device over the bus, with one query per method. Each method builds an AEBusCmdData for a
 * CommCommand code and appends selector or parameter bytes that pick the item. It then runs the
 * command through Comm.Execute and, on a zero result, decodes cmd.ReceivedData with BitConverter
 * into the caller's ref or out arguments. A non-zero result from Execute is returned unchanged and
 * skips decoding, so callers must check the return value before using outputs. The fault and
 * warning lookups fill the class's faultDescriptions and warningDescriptions caches, and
 * GetTuningLogContents issues one command per log block in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.EEPROM;

namespace VFP.Devices
{
    internal partial class Device_7434649_G00 : AEDevice
    {
        #region Recipe

        #region GetRecipeNumIterations

        /// <summary>
        /// Sends RECIPE_READ with the recipe number, two zero bytes and a final 0x01, and returns
        /// the recipe's iteration count from the first four reply bytes. If Execute returns
        /// non-zero, iterations keeps whatever value the caller passed in.
        /// </summary>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            // byte 0: recipe number
            // bytes 1-3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            // The fourth byte is 0x01 here, while bytes 1 and 2 are zero. The step readers below
            // also vary their fourth byte, from 0x00 for step type up to 0x06 for frequency.
            cmd.WriteByte(0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // BitConverter reads the four bytes in the host's byte order, so on a little-endian PC
            // the reply bytes 01 00 00 00 give 1. It throws if fewer than four bytes are available
            // from offset 0.
            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion

        #region GetRecipeStepType

        /// <summary>
        /// Reads one field of a recipe step, with column 1 and the step as row index. Among the
        /// step readers, the only request byte that differs is the fourth: 0x00 here, then 0x01
        /// duration, 0x02 setpoint, 0x03 ramp mode, 0x04 ramp rate, 0x05 frequency mode and 0x06
        /// frequency. Each returns a signed 32-bit value.
        /// </summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            // Column index 1 is fixed for every step field; GetRecipeNumIterations sends 0 in this
            // position instead.
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // Assigned only after a zero result, so a failed read leaves stepType as the caller
            // set it.
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepDuration

        /// <summary>
        /// Same request as GetRecipeStepType except that the fourth byte is 0x01. The first four
        /// reply bytes become a signed duration with no unit conversion.
        /// </summary>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepSetpoint

        /// <summary>
        /// Fourth request byte 0x02. The setpoint comes back as a raw signed 32-bit value and is
        /// left unchanged on failure.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepRampMode

        /// <summary>
        /// Fourth request byte 0x03. The ramp mode is returned as the raw signed 32-bit reply
        /// value.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepRampRate

        /// <summary>
        /// Fourth request byte 0x04. The ramp rate is returned unscaled from reply bytes 0-3.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepFreqMode

        /// <summary>
        /// Fourth request byte 0x05. The frequency mode is returned as the raw signed 32-bit reply
        /// value.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion
        #region GetRecipeStepFrequency

        /// <summary>
        /// Fourth request byte 0x06. The frequency is returned exactly as the device reports it,
        /// with no unit conversion.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            // byte 0: recipe number
            // byte 1: column index
            // byte 2: row index
            // byte 3: padding
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_READ);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return commResult;
        }

        #endregion

        #region GetRecipeStatus

        /// <summary>
        /// Fetches the running recipe state in one RECIPE_STATUS reply and splits it into four
        /// fields read from fixed offsets.
        /// </summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned before every return, including the early failure
            // return, so all four are zeroed first. On failure the caller sees zeros, not its
            // previous values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_STATUS);
            cmd.WriteByte(1);   // byte 0: unused
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            activeRecipe = cmd.ReceivedData[0];             // byte 0
            // Bytes 1 and 2 form the iteration count in host byte order, so on a little-endian
            // host the bytes 05 00 yield 5. Values above 65535 cannot be represented.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1); // byte 1-2
            recipeStep = cmd.ReceivedData[3];               // byte 3
            // ReceivedData must hold at least five bytes; indexing past the end of the array
            // throws IndexOutOfRangeException.
            statusFlags = cmd.ReceivedData[4];              // byte 4

            return commResult;
        }
        #endregion
        #region GetActiveRecipe

        /// <summary>
        /// Sends the same RECIPE_STATUS request as GetRecipeStatus but keeps only byte 0 of the
        /// reply. Use it when only the recipe number is needed; recipe is left unchanged if Execute
        /// fails.
        /// </summary>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.RECIPE_STATUS);
            cmd.WriteByte(0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            recipe = cmd.ReceivedData[0];
            return commResult;
        }
        #endregion
        #endregion

        #region GetEEPROM

        /// <summary>
        /// Translates moduleID to an I2C address, asks the device for the EEPROM block at
        /// blockOffset, and hands back a fresh 248-byte copy of the reply.
        /// </summary>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // byte 0: I2C address of target module
            // byte 1: EEPROM block offset
            // byte 2: unused
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.EEPROM);

            byte moduleAddr;
            // An ID with no entry in ModuleIDToI2CAddr returns -1 before any bus traffic, and data
            // is left untouched. Callers see -1 rather than an Execute error code in this case.
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out moduleAddr))
                return -1;
            cmd.WriteByte(moduleAddr);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(0x02);   // padding

            int commResult = Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // A new array is allocated on each success, replacing the caller's reference rather
            // than filling it. Array.Copy throws ArgumentException if ReceivedData holds fewer
            // than 248 bytes.
            data = new Byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return commResult;
        }

        #endregion

        #region GetLoopControlMode

        /// <summary>
        /// Reads the control-loop mode as an unsigned 16-bit value from reply bytes 0-1; mode keeps
        /// the caller's value on failure.
        /// </summary>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            // byte 0: unused
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.CONTROL_LOOP_MODE);
            // The single request byte carries the CONTROL_LOOP_MODE code itself, the same value
            // already passed to the constructor.
            cmd.WriteByte((byte)CommCommand.CONTROL_LOOP_MODE);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);   // byte 0,1
            return commResult;
        }

        #endregion

        #region GetPulseFrequency

        /// <summary>
        /// Sends PULSE_FREQUENCY with no request bytes and returns the 32-bit unsigned reply. As an
        /// out parameter, freq is zeroed first, so a failure reports 0.
        /// </summary>
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.PULSE_FREQUENCY);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);  // byte 0,1,2,3

            return commResult;
        }
        #endregion
        #region GetPulseDutyCycle

        /// <summary>
        /// Sends PULSE_DUTY_CYCLE with no request bytes and decodes a 16-bit unsigned value. The
        /// value is zeroed first, so a failure reports 0.
        /// </summary>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.PULSE_DUTY_CYCLE);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0); // byte 0,1

            return commResult;
        }
        #endregion

        #region GetMotherboardFPGAFirmwareRevisionNumber

        /// <summary>
        /// The revision readers all send FIRMWARE_REV with one selector byte (0x01 here, then 0x04
        /// through 0x0A below). Each decodes the whole reply, ReceivedDataLength bytes, as text.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // UTF8Encoding.Default resolves to the inherited static Encoding.Default, so this
            // decodes exactly as the bootloader reader does. Trim removes surrounding whitespace
            // but not NUL characters.
            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetColdfireBootloaderRevisionNumber

        /// <summary>
        /// Selector 0x04. The reply is decoded with Encoding.Default, like the other revision
        /// readers.
        /// </summary>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x04);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // Unlike the other revision readers, this one also strips leading and trailing NULs
            // after Trim. A padded reply such as "1.2\0\0" becomes "1.2", while the other readers
            // would keep the NULs.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim().Trim('\0');

            return commResult;
        }
        #endregion
        #region GetColdfireFPGARevisionNumber

        /// <summary>
        /// Selector 0x05; decoding and trimming match the motherboard FPGA reader.
        /// </summary>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x05);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetCommCardAppRevisionNumber

        /// <summary>
        /// Selector 0x06; the text is decoded and whitespace-trimmed like the other revision
        /// readers.
        /// </summary>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x06);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetCommCardBootloaderRevisionNumber

        /// <summary>
        /// Selector 0x07; the text is decoded and whitespace-trimmed like the other revision
        /// readers.
        /// </summary>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x07);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetCommCardFPGARevisionNumber

        /// <summary>
        /// Selector 0x08; the text is decoded and whitespace-trimmed like the other revision
        /// readers.
        /// </summary>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x08);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetDCControlMainFPGARevisionNumber

        /// <summary>
        /// Selector 0x09; the text is decoded and whitespace-trimmed like the other revision
        /// readers.
        /// </summary>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x09);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion
        #region GetDCControlBoostFPGARevisionNumber

        /// <summary>
        /// Selector 0x0A, the highest FIRMWARE_REV selector sent here; the text is decoded and
        /// trimmed the same way.
        /// </summary>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.FIRMWARE_REV);
            cmd.WriteByte((byte)0x0A);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            revisionNum = System.Text.UTF8Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return commResult;
        }
        #endregion

        #region Arc Management

        #region GetArcEventsPerRun
        /// <summary>
        /// The arc readers share ARC_STATS and differ only in the selector byte and reply width.
        /// Selectors 0x01, 0x02 and 0x0C return 32-bit counts; 0x03 to 0x0B, 0x0D and 0x0E return
        /// 16-bit values. All are read from offset 0.
        /// </summary>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // Zeroed so the out parameter is assigned on the failure path; callers see 0 whenever
            // the return is non-zero.
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // On a little-endian host, the reply bytes 10 27 00 00 give 10000.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);    // byte 0-3

            return commResult;
        }
        #endregion

        #region GetArcEventsPerSecond
        /// <summary>
        /// Selector 0x02, with the same unsigned 32-bit decoding as GetArcEventsPerRun.
        /// </summary>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x02);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);    // byte 0-3

            return commResult;
        }
        #endregion

        #region GetArcSuppressionTime
        /// <summary>
        /// Selector 0x03. The suppression time is the raw 16-bit reply with no unit scaling
        /// applied.
        /// </summary>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x03);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcReflectedPowerDetectionMode
        /// <summary>
        /// Selector 0x04. The mode is the raw 16-bit reply, zeroed on failure.
        /// </summary>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x04);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcExternalInputMode
        /// <summary>
        /// Selector 0x05. The mode is the raw 16-bit reply, zeroed on failure.
        /// </summary>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x05);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcRFPowerLatchState
        /// <summary>
        /// Selector 0x06. The latch state is returned as the raw 16-bit reply, zeroed on failure.
        /// </summary>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x06);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion
        #region GetArcOutputSignalControl
        /// <summary>
        /// Selector 0x07. The raw 16-bit reply is returned as mode.
        /// </summary>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x07);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcInitialDelayTime
        /// <summary>
        /// Selector 0x08. The delay is the raw 16-bit reply with no unit scaling.
        /// </summary>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x08);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion
        #region GetArcSetpointDelayTime
        /// <summary>
        /// Selector 0x09. The delay is the raw 16-bit reply with no unit scaling.
        /// </summary>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x09);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcNumberOfAttempts
        /// <summary>
        /// Selector 0x0A. The attempt count is 16-bit, so it cannot exceed 65535.
        /// </summary>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x0A);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetArcReflectionCoefficientWindow
        /// <summary>
        /// Selector 0x0B. The window is the raw 16-bit reply, zeroed on failure.
        /// </summary>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x0B);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion

        #region GetCumulativeArcEvents
        /// <summary>
        /// Selector 0x0C, one of the three 32-bit arc readers, decoded from reply bytes 0-3.
        /// </summary>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x0C);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);    // byte 0-3

            return commResult;
        }
        #endregion
        #region GetArcGammaDetectionMode
        /// <summary>
        /// Selector 0x0D. The mode is the raw 16-bit reply, zeroed on failure.
        /// </summary>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x0D);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion
        #region GetArcReflectedPowerThreshold
        /// <summary>
        /// Selector 0x0E. The threshold is the raw 16-bit reply with no scaling.
        /// </summary>
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.ARC_STATS);
            cmd.WriteByte((byte)0x0E);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);  // byte 0-1

            return commResult;
        }
        #endregion
        #endregion

        #region GetIPAddress

        /// <summary>
        /// The network readers send NETWORK_CONFIG with a one-byte selector. Selector 0x00 returns
        /// the four IP address bytes.
        /// </summary>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x00);
            // The new array is assigned before Execute, so even on failure the caller's reference
            // is replaced by four zero bytes.
            address = new byte[4];
            int result = this.Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            // The bytes are copied in reply order with no byte swapping.
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        #endregion
        #region GetDefaultGateway

        /// <summary>
        /// Selector 0x01. As with the IP address, address becomes a new four-byte array before the
        /// query, zeroed if it fails.
        /// </summary>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x01);
            address = new byte[4];
            int result = this.Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        #endregion
        #region GetSubnetMask

        /// <summary>
        /// Selector 0x02. The four mask bytes are copied in reply order, or left as zeros on
        /// failure.
        /// </summary>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x02);
            address = new byte[4];
            int result = this.Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        #endregion
        #region GetMACID

        /// <summary>
        /// Selector 0x03 returns a six-byte MAC. macID is replaced by a zeroed six-byte array even
        /// when Execute fails.
        /// </summary>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x03);
            macID = new byte[6];
            int result = this.Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, macID, 6);
            return result;
        }

        #endregion
        #region GetPHYStatus

        /// <summary>
        /// Decodes one PHY status byte: bits 0-3 are separate fault and link flags, bits 4-5 a
        /// speed code and bit 6 duplex. None of the ref arguments are written on failure.
        /// </summary>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x04);
            int result = this.Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            // For status 0x54 (bits 2, 4 and 6 set), the results are linkDown true, linkSpeed 100
            // and fullDuplex true, with the other flags false.
            byte status = cmd.ReceivedData[0];
            readFail = (status & 1) == 1;
            autoNegotiateFail = (status & 2) == 2;
            linkDown = (status & 4) == 4;
            remoteFault = (status & 8) == 8;
            byte linkBits = ((byte)(status & 0x30));
            // Only codes 0x10 (100) and 0x00 (10) are mapped; for 0x20 or 0x30, linkSpeed keeps
            // whatever value the caller passed in.
            if (linkBits == 0x10)
                linkSpeed = 100;
            else if (linkBits == 0)
                linkSpeed = 10;
            fullDuplex = (status & 0x40) == 0x40;
            return result;
        }

        #endregion
        #region GetDHCPEnabled


        /// <summary>
        /// Selector 0x08. enabled is cleared before Execute, so a failed read reports false.
        /// </summary>
        public virtual int GetDHCPEnabled(ref Boolean enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x08);
            enabled = false;
            int result = Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            // ToBoolean treats any non-zero first byte as true, so 0x01 and 0xFF both give true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return result;
        }

        #endregion

        #region GetFaultDescription

        /// <summary>
        /// Returns the text for a fault code, consulting the faultDescriptions cache before asking
        /// the device. A cache hit returns 0 with no bus traffic.
        /// </summary>
        public virtual int GetFaultDescription(UInt16 faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            // On a cache miss, the request carries selector 0x5C and sub-selector 0x01 for faults
            // (0x02 is used for warnings), followed by the 16-bit code.
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x5C);    // byte 0: sub-command
            cmd.WriteByte(0x01);    // byte 1: sub-sub command
            cmd.WriteUShort(faultCode); // bytes 2-3: fault code
            int commResult = Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // The whole reply is decoded with Encoding.Default and trimmed of surrounding
            // whitespace.
            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            // Only successful lookups are cached, so a failed query is retried on the next call.
            // The indexer assignment adds the entry, or overwrites it if one already exists.
            faultDescriptions[faultCode] = faultDescription;

            return commResult;
        }

        #endregion
        #region GetWarningDescription

        /// <summary>
        /// Mirror of GetFaultDescription, using warningDescriptions and sub-selector 0x02. Faults
        /// and warnings are cached separately, so the same numeric code can map to different text
        /// in each.
        /// </summary>
        public virtual int GetWarningDescription(UInt16 warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0x5C);    // byte 0: sub-command
            cmd.WriteByte(0x02);    // byte 1: sub-sub command
            cmd.WriteUShort(warningCode); // bytes 2-3: warning code

            int commResult = Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;

            return commResult;
        }

        #endregion
        #region GetDomainName

        /// <summary>
        /// Selector 200 (decimal) returns the domain name as ReceivedDataLength bytes of text.
        /// domainName is left untouched on failure.
        /// </summary>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(200);

            int commResult = Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return commResult;
        }

        #endregion
        #region GetDNSIPAddress

        /// <summary>
        /// Selector 202. Like the other address readers, address becomes a zeroed four-byte array
        /// if Execute fails.
        /// </summary>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(202);

            address = new byte[4];
            int result = Comm.Execute(cmd);
            if (0 != result)
            {
                return result;
            }
            Array.Copy(cmd.ReceivedData, address, 4);
            return result;
        }

        #endregion
        #region GetDNSConfiguration

        /// <summary>
        /// Selector 0xCB (203), next to the DNS address selector 202. It returns a 16-bit
        /// configuration word undecoded.
        /// </summary>
        public virtual int GetDNSConfiguration(ref UInt16 dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.NETWORK_CONFIG);
            cmd.WriteByte(0xCB);

            int commResult = Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commResult;
        }
        #endregion

        #region GetTuningLogContents
        /// <summary>
        /// Collects tuning log entries by reading up to 64 DEBUG blocks of 128 bytes each. That is
        /// eight 16-byte entries per block, so at most 512 entries.
        /// </summary>
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // entries must be a non-null list. It is emptied first, so after an early failure it
            // holds only entries read before the failing block.
            entries.Clear();

            for (UInt16 block = 0; block < 64; ++block)
            {
                // byte 0: sub-command
                // byte 1: unused
                // byte 2-3: log block number
                AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
                // SubCommand 0x01 with the block number as the 16-bit parameter; blocks are
                // requested in order from 0.
                cmd.SubCommand = 0x01;
                cmd.WriteUShort(block);
                int commResult = Comm.Execute(cmd);
                // A failure on any block stops the scan and returns the error, keeping the entries
                // already added.
                if (commResult != 0)
                    return commResult;

                // Log entries of 16 bytes:
                // bytes 0-3: frequency - straight 32-bit dword of Hz
                // bytes 4-7: DateTime.Ticks encoded in a 32-bit dword. Bottom 32 bits of 64-bit # truncated
                // bytes 8-11: tuner negative position - straight 32-bit dword of long that represents tuner negative position in 100ths of degrees
                // bytes 12-15: tuner side arm positive position - same format as tune negative position
                for (int i = 0; i < 128; i += 16)
                {
                    UInt32 freq = BitConverter.ToUInt32(cmd.ReceivedData, i);
                    UInt32 time = BitConverter.ToUInt32(cmd.ReceivedData, i + 4);
                    // An entry with zero frequency and zero time ends the log. The scan returns
                    // success at once, skipping the remaining entries and blocks.
                    if (freq == 0 && time == 0)
                        return commResult;

                    // Raw positions are hundredths of a degree, so a raw 4550 becomes 45.5 and a
                    // raw -1234 becomes -12.34.
                    float negPos = BitConverter.ToInt32(cmd.ReceivedData, i + 8) / 100f;
                    float posPos = BitConverter.ToInt32(cmd.ReceivedData, i + 12) / 100f;

                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(freq, time, negPos, posPos));
                }
            }

            // Reached only when all 64 blocks are full and no end marker was found.
            return 0;
        }

        #endregion

        #region GetPerformanceMonitorStatistics
        /// <summary>
        /// Reads the whole performance-statistics buffer as unsigned 32-bit words in a single DEBUG
        /// request.
        /// </summary>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            // byte 0: sub-command
            // byte 1: unused
            // byte 2-3: sub-sub-command - 1 = get entire buffer
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x04;
            cmd.WriteUShort(0x01);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // statistics must not be null. The array is replaced only when it is too small: a
            // 64-byte reply needs 16 entries, and a longer caller array keeps its old values past
            // the filled part.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
                statistics = new uint[cmd.ReceivedDataLength / 4];

            // Words are decoded in host byte order at offsets 0, 4, 8 and so on, up to
            // ReceivedDataLength.
            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
            { 
                statistics[i/4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }

            return commResult;
        }
        #endregion

        #region GetMemoryAddressValue
        /// <summary>
        /// Reads a 16-bit value at a device address plus offset through DEBUG sub-command 0x05. The
        /// request surrounds the address and offset with zero fields as laid out below.
        /// </summary>
        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(0); // byte 2-3: sub-sub-command
            cmd.WriteUInt(0);   // byte 4-7
            cmd.WriteUInt(address);     // byte 8-11: RAM or FLASH register address
            cmd.WriteUShort(offset);    // byte 12-13: offset
            cmd.WriteUShort(0);     // byte 14-15
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // Only the first two reply bytes are used, in host byte order; value is unchanged on
            // failure.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commResult;
        }
        #endregion

        #region GetAirFlow

        /// <summary>
        /// Sub-command 0x08 with the Inverter value as parameter. The 16-bit reply is widened to
        /// float with no scaling, so a reply of 250 gives 250.0.
        /// </summary>
        public virtual int GetAirFlow(UInt16 Inverter, ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(Inverter);
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return commResult;
        }
        #endregion

        #region GetACLineVoltages
        /// <summary>
        /// Sub-command 0x09 returns three 16-bit readings at offsets 0, 2 and 4. None are written
        /// on failure.
        /// </summary>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x09;
            cmd.WriteUShort(0); // byte 2-3: unused
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0); // byte 0-1
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2); // byte 2-3
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4); // byte 4-5
            return commResult;
        }
        #endregion

        #region GetUserCardSetpointInputGainOffset
        /// <summary>
        /// Sub-command 0x0C with source as the parameter. The reply holds a signed gain in bytes
        /// 0-1 and a signed offset in bytes 2-3.
        /// </summary>
        public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x0C;
            cmd.WriteUShort(source);    // byte 2-3: sub-sub-command
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            // ToInt16 is signed, so on a little-endian host the bytes FF FF decode to -1, not
            // 65535.
            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return commResult;
        }
        #endregion

        #region GetUserCardForwardPowerGainOffset
        /// <summary>
        /// Sub-command 0x0D, with the same request and reply layout as the setpoint input reader.
        /// </summary>
        public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x0d;
            cmd.WriteUShort(source); // byte 2-3: sub-sub-command
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return commResult;
        }
        #endregion
        #region GetReflectedPowerGainOffset
        /// <summary>
        /// Sub-command 0x0E, with the same signed gain and offset layout as the other user-card
        /// readers.
        /// </summary>
        public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)CommCommand.DEBUG);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(source);    // byte 2-3: sub-sub-command
            int commResult = this.Comm.Execute(cmd);
            if (commResult != 0)
                return commResult;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return commResult;
        }
        #endregion
    }
}
