using System;
using System.Collections.Generic;
using System.Linq;
using VFP.Forms.Technical.PIN;
using VFP.Forms.SweepLog;

namespace VFP.Devices
{
    internal partial class Device_7434665_B00
    {
        /// <summary>
        /// Gets the ramp mode of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="rampMode">returned ramping mode</param>
        /// <returns></returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // Request layout is recipe, memory selector, step, parameter id; the order must match
            // what the unit expects.
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_RAMP_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //Ramp Mode
                rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the ramp mode of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="state">0-active state|1-from state|2-to state</param>
        /// <param name="rampMode">returned ramping mode</param>
        /// <returns></returns>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);

            // A state of 0 reads from the new recipe memory; 1 and 2, and any other value, read
            // from the active memory.
            if (state == 0)
            {
                // This is the only difference from the overload without a state, which always
                // reads the active memory.
                cmdData.WriteByte((byte)RecipeMemoryOptions.NEW);
            }
            else
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_RAMP_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //Ramp Mode
                rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the ramp rate of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="rampRate">returned ramping rate</param>
        /// <returns></returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_RAMP_RATE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //Ramp Rate
                rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the ramp rate of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="state">0-active state|1-from state|2-to state</param>
        /// <param name="rampRate">returned ramping rate</param>
        /// <returns></returns>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);

            // As with ramp mode, 0 selects new memory and every other state selects active memory.
            if (state == 0)
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.NEW);
            }
            else
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_RAMP_RATE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //Ramp Rate
                rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the frequency mode of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="freqMode">returned frequency mode</param>
        /// <returns></returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_FREQ_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //frequency mode
                freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the frequency mode of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="state">0-active state|1-from state|2-to state</param>
        /// <param name="freqMode">returned frequency mode</param>
        /// <returns></returns>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);

            // State 0 reads new memory; anything else reads active memory.
            if (state == 0)
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.NEW);
            }
            else
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_FREQ_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //frequency mode
                freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the frequency of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="frequency">returned frequency</param>
        /// <returns></returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_FREQ);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //frequency
                frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the frequency of the specified step
        /// </summary>
        /// <param name="recipe">active recipe</param>
        /// <param name="step">recipe step</param>
        /// <param name="state">0-active state|1-from state|2-to state</param>
        /// <param name="frequency">returned frequency</param>
        /// <returns></returns>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_STEP_PARAM);
            cmdData.WriteByte(recipe);

            // State 0 reads new memory; anything else reads active memory.
            if (state == 0)
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.NEW);
            }
            else
            {
                cmdData.WriteByte((byte)RecipeMemoryOptions.ACTIVE);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte((byte)RecipeStepParameterOptions.STEP_FREQ);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                //frequency
                frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the active recipe
        /// </summary>
        /// <param name="recipe">returned active recipe</param>
        /// <returns></returns>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_ACTIVE_STATUS);
            // Uses the same status request as GetRecipeStatus but keeps only the first byte of the
            // reply.
            cmdData.WriteByte((byte)RecipeActiveStatusOptions.REQUEST_ACTIVE_RECIPE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                recipe = cmdData.ReceivedData[0];
            }

            return result;
        }

        /// <summary>
        /// Gets the recipe status info from the generator
        /// </summary>
        /// <param name="activeRecipe">active recipe number</param>
        /// <param name="recipeIteration">active recipe iteration</param>
        /// <param name="recipeStep">active recipe step</param>
        /// <param name="statusFlags">recipe status flags</param>
        /// <returns></returns>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep,
            out byte statusFlags)
        {
            // Outputs are zeroed first so a failed read yields zeros, not stale values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.RECIPE_READ_ACTIVE_STATUS);
            cmdData.WriteByte((byte)RecipeActiveStatusOptions.REQUEST_ACTIVE_RECIPE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Reply layout: byte 0 recipe, bytes 1 to 2 iteration, byte 3 step, byte 4 flags,
                // so the reply must be at least 5 bytes.
                activeRecipe = cmdData.ReceivedData[0];
                recipeIteration = BitConverter.ToUInt16(cmdData.ReceivedData, 1);
                recipeStep = cmdData.ReceivedData[3];
                statusFlags = cmdData.ReceivedData[4];
            }

            return result;
        }

        /// <summary>
        /// Gets a block of eeprom memory
        /// </summary>
        /// <param name="moduleID">module to request data from</param>
        /// <param name="blockOffset">which section of the module memeory to request</param>
        /// <param name="data">returned eeprom data</param>
        /// <returns></returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.READ_EEPROM);

            cmdData.WriteByte((byte)moduleID);
            cmdData.WriteByte((byte)blockOffset);
            // The third byte is sent as a fixed value on every block read.
            cmdData.WriteByte(0x03);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // A fresh 248-byte array replaces the caller's on success; on failure the caller's
                // array is left untouched.
                data = new byte[248];
                Array.Copy(cmdData.ReceivedData, data, 248);
            }

            return result;
        }

        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.LOOP_CONTROL_MODE);
            // The command code is also sent as the first data byte.
            cmdData.WriteByte((byte)AECommLibrary.AECommCmdType.LOOP_CONTROL_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        public virtual int GetPulseFrequency(out uint freq)
        {
            // Zeroed before the request so a failed read reports 0.
            freq = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.PULSING_FREQUENCY);
            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Frequency is a 32-bit value while duty cycle below is only 16 bits.
                freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.PULSING_DUTY_CYCLE);
            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the Motherboard FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            // The selector byte picks which firmware revision the shared command returns; each
            // getter in this group differs only in this byte.
            cmdData.WriteByte(0x01);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Only the reported length is decoded with the default code page, then trimmed of
                // padding.
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the coldfire bootloader revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x04);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // The second Trim has no further effect; the result matches the other revision
                // getters.
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim().Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the coldfire FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x05);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the network card app firmware revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x06);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the network card bootloader firmware revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x07);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the network card FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x08);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the dc control main bus FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x09);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the dc control boost bus FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x0A);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the dc control buck bus FPGA revision number
        /// </summary>
        /// <param name="revisionNum"></param>
        /// <returns></returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.GET_FIRMWARE_VERSIONS);

            cmdData.WriteByte(0x0B);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the events per run from the generator
        /// </summary>
        /// <param name="events">number of arcs per run</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // Arc getters zero their output first so a failed read reports 0.
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            // One statistics command serves every arc getter; the option byte picks the value, and
            // the getter decides whether it is read as 32 or 16 bits.
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_EVENTS_PER_RUN);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Event counts are 32-bit, while modes and times in this group are 16-bit.
                events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the events per seconds from the generator
        /// </summary>
        /// <param name="events">number of arcs per second</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_EVENTS_PER_SECOND);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the arc suppression time from the generator
        /// </summary>
        /// <param name="time">arc suppression time</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_SUPPRESSION_TIME);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the arc reflected power detection mode from the generator
        /// </summary>
        /// <param name="mode">arc reflected power detection mode</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_REFLECTED_POWER_DETECTION_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the arc external input mode from the generator
        /// </summary>
        /// <param name="mode">arc external input mode</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_EXTERNAL_INPUT_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the rf power latch state from the generator
        /// </summary>
        /// <param name="state">rf power latch state</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_RF_POWER_LATCH_STATE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                state = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the output signal control mode from the generator
        /// </summary>
        /// <param name="mode">output signal control mode</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_OUTPUT_SIGNAL_CONTROL);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the initial delay time from the generator
        /// </summary>
        /// <param name="time">initial delay time</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_INITIAL_DELAY_TIME);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the setpoint delay time from the generator
        /// </summary>
        /// <param name="time">setpoint delay time</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_SETPOINT_DELAY_TIME);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the number of attempts value from the generator
        /// </summary>
        /// <param name="attempts">number of attempts</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_NUMBER_OF_ATTEMPTS);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                attempts = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the reflection coefficient window from the generator
        /// </summary>
        /// <param name="window">reflection coefficient window</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_REFLECTION_COEFFICIENT_WINDOW);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the cumulative events value from the generator
        /// </summary>
        /// <param name="events">number of arcs</param>
        /// <returns>zero for success</returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.CUMULATIVE_ARC_EVENTS);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                events = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the arc gamma detection mode from the generator
        /// </summary>
        /// <param name="mode">arc gamma detection mode</param>
        /// <returns>zero for success</returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.ARC_CONTROL_STATISTICS);
            cmdData.WriteByte((byte)ArcControlStatisticsOptions.ARC_GAMMA_DETECTION_MODE);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the IP address
        /// </summary>
        /// <param name="address">IP address</param>
        /// <returns>zero for success</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_IP_ADDRESS);

            address = new byte[4];

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // The four address bytes are copied in the order received.
                Array.Copy(cmdData.ReceivedData, address, 4);
            }

            return result;
        }

        /// <summary>
        /// Gets the Default Gateway
        /// </summary>
        /// <param name="address">Default Gateway</param>
        /// <returns>zero for success</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_DEFAULT_GATEWAY);

            address = new byte[4];

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                Array.Copy(cmdData.ReceivedData, address, 4);
            }

            return result;
        }

        /// <summary>
        /// Gets the Subnetmask
        /// </summary>
        /// <param name="address">Subnet Mask</param>
        /// <returns>zero for success</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_SUBNET_MASK);

            address = new byte[4];

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                Array.Copy(cmdData.ReceivedData, address, 4);
            }

            return result;
        }

        /// <summary>
        /// Gets the MAC ID
        /// </summary>
        /// <param name="macID">MAC ID</param>
        /// <returns>zero for success</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_MAC_ADDRESS);

            // Six bytes for the MAC, allocated before the request so failure yields all zeros.
            macID = new byte[6];

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                Array.Copy(cmdData.ReceivedData, macID, 6);
            }

            return result;
        }

        /// <summary>
        /// Gets PHY status
        /// </summary>
        /// <param name="readFail">PHY read fail</param>
        /// <param name="autoNegotiateFail">auto negotiate fail</param>
        /// <param name="linkDown">link down</param>
        /// <param name="remoteFault">remote fault</param>
        /// <param name="linkSpeed">link speed</param>
        /// <param name="fullDuplex">full duplex</param>
        /// <returns>zero for success</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown,
            ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_PHY_STATUS);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Status bits: 0 read fail, 1 auto-negotiate fail, 2 link down, 3 remote fault, 4
                // to 5 speed, 6 full duplex.
                byte statusByte = cmdData.ReceivedData[0];

                readFail = ((statusByte & 0x01) == 0x01);
                autoNegotiateFail = ((statusByte & 0x02) == 0x02);
                linkDown = ((statusByte & 0x04) == 0x04);
                remoteFault = ((statusByte & 0x08) == 0x08);

                // Speed bits 0x00 mean 10 and 0x10 mean 100; for 0x20 or 0x30 the caller's
                // linkSpeed is left unchanged.
                byte speedBits = (byte)(statusByte & 0x30);

                if (speedBits == 0x10)
                {
                    //100
                    linkSpeed = 100;
                }
                else if (speedBits == 0x00)
                {
                    //10
                    linkSpeed = 10;
                }

                // For example a status byte of 0x50 gives 100 full duplex with no faults set.
                fullDuplex = (statusByte & 0x40) == 0x40;
            }

            return result;
        }

        /// <summary>
        /// Gets the dhcp status
        /// </summary>
        /// <param name="enabled">dhcp status</param>
        /// <returns>zero for success</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_DHCP_ENABLED);

            // Reported as false if the request fails.
            enabled = false;

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Any nonzero first byte counts as enabled.
                enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the fault description from the flash
        /// </summary>
        /// <param name="faultCode">fault code to get</param>
        /// <param name="faultDescription">fault description</param>
        /// <returns>zero for success</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            //see if we already have it
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);

            // The subcommand is written as a literal number here rather than through
            // NetworkCommandType; the fault and warning lookups must keep the same value.
            cmdData.WriteByte(92);
            cmdData.WriteByte((byte)FaultWarningReadDescriptionType.FAULT_DESCRIPTION);
            // The code follows the type byte as a 16-bit word, making a four-byte request.
            cmdData.WriteUShort(faultCode);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Only the reported length is decoded with the system default code page, and
                // padding is trimmed, so an empty reply caches an empty string.
                faultDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

                //store it in the dictionary for future use
                faultDescriptions[faultCode] = faultDescription;
            }

            return result;
        }

        /// <summary>
        /// Gets the warning description from the flash
        /// </summary>
        /// <param name="warningCode">warning code to get</param>
        /// <param name="warningDescription">warning description</param>
        /// <returns>zero for success</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            //see if we already have it
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            // Uses the same literal subcommand as the fault lookup; only the type byte tells them
            // apart.
            cmdData.WriteByte(92);
            cmdData.WriteByte((byte)FaultWarningReadDescriptionType.WARNING_DESCRIPTION);
            cmdData.WriteUShort(warningCode);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                warningDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

                //store it in the dictionary for future use
                warningDescriptions[warningCode] = warningDescription;
            }

            return result;
        }

        /// <summary>
        /// Gets the domain name
        /// </summary>
        /// <param name="domainName">domain name</param>
        /// <returns>zero for success</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_DOMAIN_NAME);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // On failure the caller's string is left unchanged.
                domainName = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            }

            return result;
        }

        /// <summary>
        /// Gets the dns ip address
        /// </summary>
        /// <param name="address">DNS ip address</param>
        /// <returns>zero for success</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_DNS_IP_ADDRESS);

            address = new byte[4];

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                Array.Copy(cmdData.ReceivedData, address, 4);
            }

            return result;
        }

        /// <summary>
        /// Gets the dns configuration
        /// </summary>
        /// <param name="dnsConfig">DNS configuration</param>
        /// <returns>zero for success</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.NETWORK_COMMAND);
            cmdData.WriteByte((byte)AECommLibrary.NetworkCommandType.GET_DNS_CONFIGURATION);

            int result = Comm.Execute(cmdData, true);

            if (result == 0)
            {
                // Read as a 16-bit little-endian value from offset 0.
                dnsConfig = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }

            return result;
        }

        /// <summary>
        /// Gets the tuning log contents
        /// </summary>
        /// <param name="entries">returned entries</param>
        /// <returns>zero for success</returns>
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // The caller's list is emptied first, so a failure or early end leaves only what was
            // read in this call; the list must not be null.
            entries.Clear();

            // Reads at most 64 pages; the log ends early at the first all-zero entry, so a full
            // log is 64 × 8 = 512 entries.
            for (ushort page = 0; page < 64; ++page)
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.TUNING_LOG_COMMAND);

                cmdData.SubCommand = (byte)AECommLibrary.TuningLogCommandType.TUNING_LOG_READ_PAGE;
                cmdData.WriteUShort(page);

                int result = Comm.Execute(cmdData, true);

                // A failed page read returns its error at once, but the entries from earlier pages
                // stay in the list the caller passed in.
                if (result != 0)
                {
                    return result;
                }

                //each page has 8 entries
                for (int i = 0; i < 128; i += 16)
                {
                    uint forwardPower = BitConverter.ToUInt32(cmdData.ReceivedData, i);
                    uint reflectedPower = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    // An entry with both forward and reflected power at zero marks the end of the
                    // log; the entries gathered so far are kept and success (result is 0 here) is
                    // returned.
                    if (forwardPower == (uint)0 && reflectedPower == (uint)0)
                    {
                        return result;
                    }

                    // Impedance and phase arrive as signed integers scaled by 100, e.g. a raw 5025
                    // becomes 50.25 and a raw -1250 becomes -12.5.
                    float loadImpedance = BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / (float)100.0;
                    float phaseAngle = BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / (float)100.0;

                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(forwardPower, reflectedPower, loadImpedance, phaseAngle));
                }
            }

            // Reached only when all 64 pages were full with no terminating zero entry.
            return 0;
        }

        /// <summary>
        /// Gets the tuning log contents
        /// </summary>
        /// <param name="entries">returned entries</param>
        /// <returns>zero for success</returns>
        public virtual int GetTuningLogContents(ushort state, ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            entries.Clear();

            // Same paging as the overload without a state; the only difference is the state word
            // sent after the page number.
            for (ushort page = 0; page < 64; ++page)
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((byte)AECommLibrary.AECommCmdType.TUNING_LOG_COMMAND);

                cmdData.SubCommand = (byte)AECommLibrary.TuningLogCommandType.TUNING_LOG_READ_PAGE;
                cmdData.WriteUShort(page);
                // The state is sent as a second word after the page number, so the page request
                // carries four data bytes instead of two.
                cmdData.WriteUShort(state);

                int result = Comm.Execute(cmdData, true);

                // On a bus error the partial list from earlier pages is left in place.
                if (result != 0)
                {
                    return result;
                }

                //each page has 8 entries
                for (int i = 0; i < 128; i += 16)
                {
                    uint forwardPower = BitConverter.ToUInt32(cmdData.ReceivedData, i);
                    uint reflectedPower = BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    // Both powers at zero end the log here too, returning success with the entries
                    // collected so far.
                    if (forwardPower == (uint)0 && reflectedPower == (uint)0)
                    {
                        return result;
                    }

                    // Raw values are divided by 100, e.g. 7310 gives 73.1.
                    float loadImpedance = BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / (float)100.0;
                    float phaseAngle = BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / (float)100.0;

                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(forwardPower, reflectedPower, loadImpedance, phaseAngle));
                }
            }

            return 0;
        }
    }
}
