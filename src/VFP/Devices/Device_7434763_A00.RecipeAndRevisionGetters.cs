using AECommLibrary;
using System;

namespace VFP.Devices
{
    partial class Device_7434763_A00 : AEDevice
    {

        /// <summary>
        /// Get the corrected voltage measurements (Q, I values)
        /// from GetCorrectedMeasurementData.
        /// </summary>
        /// <param name="reflectedQ">(out) The Q of the -Reflected- Voltage (mV)</param>
        /// <param name="reflectedI">(out) The I of the -Reflected- Voltage (mV)</param>
        /// <param name="forwardQ">(out) The Q of the -Forward- Voltage (mV)</param>
        /// <param name="forwardI">(out) The I of the -Forward- Voltage (mV)</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetCorrectedVoltageMeasurementData(
            ref int reflectedQ,
            ref int reflectedI,
            ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData buscmd = new AEBusCmdData((byte)182); // Get corrected measurement data
            buscmd.WriteByte(1); // Corrected voltage measurement

            int rc = Comm.Execute(buscmd, true);
            // On a nonzero code, including a positive warning, the ref values are left unchanged,
            // so callers must check the return code before using them.
            if (rc != 0) return rc;

            // The reply is four 32-bit integers in the order reflected Q, reflected I, forward Q,
            // forward I, at offsets 0, 4, 8 and 12, so at least 16 bytes must arrive. BitConverter
            // uses host byte order, which is little-endian on Windows.
            reflectedQ = BitConverter.ToInt32(buscmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(buscmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(buscmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(buscmd.ReceivedData, 12);

            return rc;
        }

        /// <summary>
        /// Get the corrected power measurements (Q, I values)
        /// from GetCorrectedMeasurementData.
        /// </summary>
        /// <param name="reflectedQ">(out) The Q of the -Reflected- Power (W)</param>
        /// <param name="reflectedI">(out) The I of the -Reflected- Power (W)</param>
        /// <param name="forwardQ">(out) The Q of the -Forward- Power (W)</param>
        /// <param name="forwardI">(out) The I of the -Forward- Power (W)</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetCorrectedPowerMeasurementData(
            ref int reflectedQ,
            ref int reflectedI,
            ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData buscmd = new AEBusCmdData((byte)182); // Get corrected measurement data
            buscmd.WriteByte(2); // Corrected power measurement

            int rc = Comm.Execute(buscmd, true);
            if (rc != 0) return rc;

            // The layout is the same as in the voltage reading, but the values are in watts
            // instead of millivolts.
            reflectedQ = BitConverter.ToInt32(buscmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(buscmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(buscmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(buscmd.ReceivedData, 12);

            return rc;
        }

        /// <summary>
        /// Rather then specific bits having meaning, the byte contains a 0 or 1
        /// depending on whether the bit is high/low for each of:
        ///     PIN Door Closed
        ///     Extended PIN Door Open
        ///     PIN Extended Door Sense
        ///     uUser 0
        ///     uUser 1
        ///     uUser 2
        ///     uUser 3
        ///     Spare
        /// </summary>
        /// <param name="data">(out) The data read in from the user card output latch</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData buscmd = new AEBusCmdData((byte)183); // Get motherboard debug data
            buscmd.WriteByte(0); // User card output latch

            int rc = Comm.Execute(buscmd, true);
            if (rc != 0) return rc;

            // Only the first byte of the reply is read, even though the LED panel list describes
            // more than eight signals.
            data = buscmd.ReceivedData[0];

            return rc;
        }

        /// <summary>
        /// Rather then specific bits having meaning, the byte contains a 0 or 1
        /// depending on whether the bit is high/low for each of:
        ///     LED Panel Connected
        ///     LED Panel Model Code 0
        ///     LED Panel Model Code 1
        ///     LED Panel Model Code 2
        ///     LED Panel Model Code 3
        ///     LED Panel Model Code 4
        ///     LED Panel Model Code 5
        ///     LED Panel Model Code 6
        ///     LED Panel Model Code 7
        ///     LED Panel Model Code 8
        ///     LED Panel Model Code 9
        ///     LED Panel Model Code 10
        ///     LED Panel Model Code 11
        ///     Spare
        ///     Spare
        ///     Spare
        ///     Spare
        /// </summary>
        /// <param name="data">(out) The data read in from the LED panel output latch</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData buscmd = new AEBusCmdData((byte)183); // Get motherboard debug data
            buscmd.WriteByte(1); // LED panel output latch

            int rc = Comm.Execute(buscmd, true);
            if (rc != 0) return rc;

            // Only one byte is returned; signals beyond the first eight in the list above cannot
            // appear in it.
            data = buscmd.ReceivedData[0];

            return rc;
        }

        /// <summary>3-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // The second byte selects the scope: 0 is recipe-wide, in which case the third byte is
            // unused and sent as 0, and the fourth byte selects the parameter (0 steps, 1
            // iterations, 2 final state, 3 default flag).
            comm.WriteByte(0); // Recipe-wide
            comm.WriteByte(0); // N/A
            comm.WriteByte(0); // Number recipe steps

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            // Every recipe parameter comes back as a 32-bit integer at offset 0, whatever its
            // type.
            steps = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>3-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(0); // Recipe-wide
            comm.WriteByte(0); // N/A
            comm.WriteByte(1); // Recipe iterations

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            iterations = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>3-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(0); // Recipe-wide
            comm.WriteByte(0); // N/A
            comm.WriteByte(2); // Final output state

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            outputState = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>3-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeIsDefaultParams(byte recipe, out bool isDefault)
        {
            isDefault = false;
            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(0); // Recipe-wide
            comm.WriteByte(0); // N/A
            comm.WriteByte(3); // Recipe Default

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            // Only a reported value of exactly 1 counts as default; 0, 2 or any other value gives
            // false, and isDefault also stays false when the command fails.
            isDefault = (BitConverter.ToInt32(comm.ReceivedData, 0) == 1);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // Step-specific requests put the step number in the third byte; the fourth byte picks
            // the field (0 type, 1 duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency
            // mode, 6 frequency, 9 pulse frequency, 10 pulse duty cycle).
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(0); // Type

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            stepType = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(1); // Duration

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            duration = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(2); // Setpoint

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // Any state value other than 0 selects the step-specific branch (1), so passing 1, 2
            // or a negative number all read the same set of values as the overload without a state
            // argument.
            if (state == 0)
            {
                comm.WriteByte(2); // Low Step-specific
            }
            else
            {
                comm.WriteByte(1); // High or non-Low Step-specific
            }
            comm.WriteByte(step);
            comm.WriteByte(2); // Setpoint

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(3); // Ramp Mode

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            rampMode = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // As in the setpoint overload, only state 0 selects the low branch (2); every other
            // value falls back to 1.
            if (state == 0)
            {
                comm.WriteByte(2); // Low Step-specific
            }
            else
            {
                comm.WriteByte(1); // High or non-Low Step-specific
            }
            comm.WriteByte(step);
            comm.WriteByte(3); // Ramp Mode

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            rampMode = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(4); // Ramp Rate

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            rampRate = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // Only state 0 selects the low branch (2); every other value falls back to 1.
            if (state == 0)
            {
                comm.WriteByte(2); // Low Step-specific
            }
            else
            {
                comm.WriteByte(1); // High or non-Low Step-specific
            }
            comm.WriteByte(step);
            comm.WriteByte(4); // Ramp Rate

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            rampRate = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(5); // Freq Mode

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            freqMode = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // Only state 0 selects the low branch (2); every other value falls back to 1.
            if (state == 0)
            {
                comm.WriteByte(2); // Low Step-specific
            }
            else
            {
                comm.WriteByte(1); // High or non-Low Step-specific
            }
            comm.WriteByte(step);
            comm.WriteByte(5); // Freq Mode

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            freqMode = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(6); // Frequency

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            // Only state 0 selects the low branch (2); every other value falls back to 1.
            if (state == 0)
            {
                comm.WriteByte(2); // Low Step-specific
            }
            else
            {
                comm.WriteByte(1); // High or non-Low Step-specific
            }
            comm.WriteByte(step);
            comm.WriteByte(6); // Frequency

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>2-byte command requests for active recipe status</summary>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)189); // Recipe status
            // Selector 1 returns only the active recipe number in the first byte; selector 2, used
            // by GetRecipeStatus, returns the full six-byte status.
            comm.WriteByte(1); // Active recipe

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            recipe = comm.ReceivedData[0];

            return result;
        }

        /// <summary>2-byte command requests for active recipe status</summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags, out byte recipeOperation)
        {
            // The out values are cleared first so that every one holds 0 when the command fails
            // and the early return is taken.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            recipeOperation = 0;

            AEBusCmdData comm = new AEBusCmdData((byte)189); // Recipe status
            comm.WriteByte(2); // Status query

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            activeRecipe = comm.ReceivedData[0];
            // The iteration count is a two-byte little-endian field at offsets 1 and 2, which is
            // why the step number follows at offset 3; for example bytes 0x2C 0x01 give 300
            // iterations. The reply must hold at least six bytes or indexing throws.
            recipeIteration = BitConverter.ToUInt16(comm.ReceivedData, 1);
            recipeStep = comm.ReceivedData[3];
            statusFlags = comm.ReceivedData[4];
            recipeOperation = comm.ReceivedData[5];

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepPulseFrequency(byte recipe, byte step, ref int frequency)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(9); // Pulse Frequency

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>4-byte command requests for recipe parameter data</summary>
        public virtual int GetRecipeStepPulseDutyCycle(byte recipe, byte step, ref int dutyCycle)
        {

            AEBusCmdData comm = new AEBusCmdData((byte)188); // Recipe parameter request
            comm.WriteByte(recipe);
            comm.WriteByte(1); // Step-specific
            comm.WriteByte(step);
            comm.WriteByte(10); // Pulse Duty Cycle

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            dutyCycle = BitConverter.ToInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>3-byte command: get 248 bytes EEPROM data</summary>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)190); // Get EEPROM data
            comm.WriteByte(moduleID);
            comm.WriteByte(blockOffset);
            // This third request byte is sent as the fixed value 3 for every page; only the module
            // ID and block offset vary between calls.
            comm.WriteByte(3);

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }
            
            // The page is always copied as exactly 248 bytes into a fresh array, replacing
            // whatever array the caller passed in; a reply shorter than 248 bytes makes Array.Copy
            // throw rather than return an error code.
            data = new byte[248];
            Array.Copy(comm.ReceivedData, data, 248);

            return result;
        }

        /// <summary>1-byte command requests for control loop mode</summary>
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)192); // Get control mode
            // The opcode 192 is also written as the single data byte; the reply is read as a
            // 16-bit unsigned mode from offset 0.
            comm.WriteByte(192);

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>Get the latest pulse frequency in Hz</summary>
        /// <param name="freq">The pulse frequency in Hz</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            // With no data byte the reply holds the frequency in whole Hz; GetPulseFrequencyTenths
            // sends data byte 1 on the same command to get tenths, so for example 13.5 Hz arrives
            // there as 135.
            AEBusCmdData comm = new AEBusCmdData((byte)193); // Get pulse frequency

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }
            // The reply is a 32-bit unsigned value at offset 0; freq remains 0 if the command
            // fails.
            freq = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>Get the latest pulse frequency in 10ths of Hz</summary>
        /// <param name="frequency">The pulse frequency in 10ths of Hz</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetPulseFrequencyTenths(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)193); // Get pulse frequency
            // Data byte 1 asks for tenths of Hz, so divide by 10 for Hz: a value of 2505 is 250.5
            // Hz.
            comm.WriteByte(1);

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }
            frequency = BitConverter.ToUInt32(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>Get the latest duty cycle in %</summary>
        /// <param name="dutyCycle">The duty cycle in %</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            // With no data byte the reply is whole percent; GetPulseDutyCycleTenths sends data
            // byte 1 for tenths, so for example 45.5 % arrives there as 455.
            AEBusCmdData comm = new AEBusCmdData((byte)196); // Get pulse duty cycle

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }
            // Duty cycle is a 16-bit value, so only the first two bytes of the reply are used.
            dutyCycle = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return result;
        }

        /// <summary>Get the latest duty cycle in 10ths of %</summary>
        /// <param name="dutyCycle">The duty cycle in 10ths of %</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetPulseDutyCycleTenths(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData comm = new AEBusCmdData((byte)196); // Get pulse duty cycle
            // Data byte 1 asks for tenths of a percent: a value of 455 is 45.5 %.
            comm.WriteByte(1);

            int result = Comm.Execute(comm, true);
            if (result != 0)
            {
                return result;
            }
            dutyCycle = BitConverter.ToUInt16(comm.ReceivedData, 0);

            return result;
        }
        /// <summary>Get the Motherboard FPGA Firmware revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            // Each revision getter differs only in this selector byte: 1 is the motherboard FPGA,
            // and 4 to 15 select the other boards in the order of the methods below.
            comm.WriteByte(1);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            // Only ReceivedDataLength bytes are decoded, using the machine's default ANSI code
            // page, and surrounding whitespace is trimmed.
            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Coldfire bootloader revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(4);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            // The second Trim has no further effect, because the first one already removed all
            // leading and trailing whitespace.
            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim().Trim();

            return result;
        }

        /// <summary>Get the Coldfire FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(5);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }
        /// <summary>Get the Communications Card application revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(6);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Communications Card bootloader revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(7);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Communications Card FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(8);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the DC control main FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(9);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the DC control boost FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(10);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the DC control buck FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(11);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the RF control FPGA revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(12);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Front Panel application revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(13);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Front Panel bootloader revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(14);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }

        /// <summary>Get the Config File 1 (written per language) revision number</summary>
        /// <param name="revisionNum">The revision number</param>
        /// <returns>0 on success, negative on error, positive on warning</returns>
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData comm = new AEBusCmdData((byte)198); // Get software revision number
            comm.WriteByte(15);

            int result = Comm.Execute(comm, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = System.Text.Encoding.Default.GetString(comm.ReceivedData, 0, comm.ReceivedDataLength).Trim();

            return result;
        }
    }
}
