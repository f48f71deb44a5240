/*
 * Reads settings and identification data from the device over the AE bus. Every method follows the
 * same steps: it builds an AEBusCmdData from a command byte plus zero or more request bytes, runs
 * it through the shared Comm.Execute, and returns that call's error code. Only when the code is
 * zero does it decode ReceivedData into the caller's out or ref parameter. The methods share no
 * state beyond Comm and need no call order. Each one issues a single independent request, so a
 * caller can read any value at any time.
 */
using AECommLibrary;
using System;
using System.IO.Ports;
using System.Text;


namespace VFP.Devices
{
    partial class Device_7434744_A00
    {

        /// <summary>
        /// Get the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">Number of the recipe</param>
        /// <param name="step">Number of the step</param>
        /// <param name="state">Recipe state (0 = off)</param>
        /// <param name="setpoint">Setpoint in the recipe step</param>
        /// <returns>Error code</returns>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, Int32 state, ref Int32 setpoint)
        {

            // Folds the caller's state into the two wire values this request uses: 0 becomes 0x02
            // and any other value becomes 0x01. For example, passing 0 sends 0x02, and passing 1,
            // 5 or -3 each sends 0x01.
            if (state == 0)
            {
                state = 0x02;
            }
            else
            {
                state = 0x01; // On
            }
            // Request layout for command 0xBC is recipe, state byte, step, then a selector byte.
            // The getters in this file use selectors 0x02 to 0x06 to choose which step value comes
            // back.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte((byte)state);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x02);

            // A nonzero code is returned unchanged and skips decoding. Because setpoint is a ref
            // parameter, the caller then keeps whatever value it passed in.
            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Reads the first four reply bytes as a signed 32-bit integer in the host's byte
                // order. On a little-endian machine, bytes 10 27 00 00 give 10000. A reply shorter
                // than four bytes makes BitConverter throw instead of returning an error code.
                setpoint = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// This overload has no state argument and always writes 0x01 in the state slot. It
        /// therefore sends the same request as the four-argument overload called with any nonzero
        /// state.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref Int32 rampMode)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x03); //cmd data

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Runs only on success, so on failure rampMode keeps the caller's value.
                rampMode = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// Same request as the overload above, except the state slot comes from the caller: 0 maps
        /// to 0x02 and anything else maps to 0x01.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, Int32 state, ref Int32 rampMode)
        {

            if (state == 0)
            {
                state = 0x02;
            }
            else
            {
                state = 0x01; // On
            }
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte((byte)state);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x03);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                rampMode = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// Same shape as the ramp-mode getter but uses selector 0x04. The state slot is fixed at
        /// 0x01.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref Int32 rampRate)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x04); //cmd data

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Four-byte signed decode in host byte order. On failure rampRate is left as the
                // caller passed it.
                rampRate = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        /// <summary>
        /// State 0 sends 0x02 and any other state sends 0x01. It is then followed by the step and
        /// selector 0x04.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, Int32 state, ref Int32 rampRate)
        {

            if (state == 0)
            {
                state = 0x02;
            }
            else
            {
                state = 0x01; // On
            }
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte((byte)state);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x04);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                rampRate = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        /// <summary>
        /// Uses selector 0x05 with the state slot fixed at 0x01. This matches the four-argument
        /// overload below when it is given a nonzero state.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref Int32 freqMode)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x05);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Decodes a signed 32-bit value from the first four reply bytes. The value is
                // assigned only when errorCode is zero.
                freqMode = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// Maps state 0 to 0x02 and nonzero to 0x01, then requests selector 0x05 for the given
        /// recipe and step.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, Int32 state, ref Int32 freqMode)
        {

            if (state == 0)
            {
                state = 0x02;
            }
            else
            {
                state = 0x01; // On
            }
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte((byte)state);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x05);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                freqMode = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// Uses selector 0x06 with the state slot fixed at 0x01. The reply is read as a four-byte
        /// signed integer.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref Int32 frequency)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte(0x01);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x06);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                frequency = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        /// <summary>
        /// Sends the same selector 0x06 request as the overload above, with the state slot taken
        /// from the caller's state.
        /// </summary>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, Int32 state, ref Int32 frequency)
        {

            if (state == 0)
            {
                state = 0x02;
            }
            else
            {
                state = 0x01; // On
            }
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBC);
            aeCmd.WriteByte(recipe);
            aeCmd.WriteByte((byte)state);
            aeCmd.WriteByte(step);
            aeCmd.WriteByte(0x06);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                frequency = BitConverter.ToInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


                /// <summary>
                /// Sends the same 0xBD/0x01 request as GetRecipeStatus but keeps only the first
                /// reply byte. The ref recipe is untouched on failure.
                /// </summary>
                public virtual int GetActiveRecipe(ref byte recipe)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBD);
            aeCmd.WriteByte(0x01);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                recipe = aeCmd.ReceivedData[0];
            }

            return errorCode;
        }

                /// <summary>
                /// The out parameters are zeroed first because C# requires every out to be assigned
                /// on all paths. A failed call therefore reports 0 for all four values.
                /// </summary>
                public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
       
            activeRecipe    = 0;
            recipeIteration = 0;
            recipeStep      = 0;
            statusFlags     = 0;

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBD);
            aeCmd.WriteByte(0x01);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Reply layout: byte 0 is the recipe, bytes 1–2 the iteration count, byte 3 the
                // step and byte 4 the flags. Decoding needs at least five bytes of ReceivedData.
                activeRecipe    = aeCmd.ReceivedData[0];
                // Two bytes at offset 1 are read as an unsigned 16-bit value in host byte order.
                // For example, bytes 03 00 give 3 on a little-endian machine.
                recipeIteration = BitConverter.ToUInt16(aeCmd.ReceivedData, 1);
                recipeStep      = aeCmd.ReceivedData[3];
                statusFlags     = aeCmd.ReceivedData[4];
            }

            return errorCode; 
           
        }

        /// <summary>
        /// Requests one block by module ID and block offset, followed by a fixed trailing byte
        /// 0x03. The reply is expected to carry 248 data bytes.
        /// </summary>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xBE);
            aeCmd.WriteByte(moduleID);
            aeCmd.WriteByte(blockOffset);
            aeCmd.WriteByte(0x03);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // A new array is allocated only on success, replacing the caller's reference. On
                // failure data still points to whatever array, or null, the caller supplied.
                data = new byte[248];

                // Copies exactly the first 248 bytes. Array.Copy throws if ReceivedData holds
                // fewer than that, and any bytes beyond 248 are dropped.
                Array.Copy(aeCmd.ReceivedData, data, 248);
            }

            return errorCode;

        }


        /// <summary>
        /// The single request byte written here is the same value as the command byte.
        /// </summary>
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC0);
            aeCmd.WriteByte(0xC0);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Reads the first two reply bytes as an unsigned 16-bit mode. The ref mode keeps
                // the caller's value on failure.
                mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }
                        
        /// <summary>
        /// Sends command 0xC1 with an empty payload. The reply's first four bytes are the
        /// frequency.
        /// </summary>
        public virtual int GetPulseFrequency(out UInt32 freq)
        {

            // Initialize return var in case there is an error.
            freq = 0;

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC1);
            /** For Get command no data bytes needed!! */

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Unsigned 32-bit decode in host byte order. For example, bytes E8 03 00 00 give
                // 1000 on a little-endian machine.
                freq = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }

        /// <summary>
        /// Command 0xC4 with no payload. dutyCycle is zeroed up front so a failed call reports 0.
        /// </summary>
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC4);
            /** For Get command no data bytes needed!! */

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Only the first two reply bytes are used, read as an unsigned 16-bit value.
                dutyCycle = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        /// <summary>
        /// Each revision getter sends command 0xC6 with one selector byte naming the component. The
        /// one here uses 0x01, and the getters below use 0x04 through 0x12. The reply is text, not
        /// a number.
        /// </summary>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x01);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Decodes only ReceivedDataLength bytes, not the whole buffer, using
                // Encoding.Default, whose code page depends on the platform. Trim removes
                // surrounding whitespace but not '\0' characters. The ref string is left unchanged
                // on failure.
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {

            // Selector 0x04. The reply is decoded as text the same way as the other revision
            // getters.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x04);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim().Trim();
            }

            return errorCode;

        }


        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {

            // Selector 0x05. Only the first ReceivedDataLength bytes are turned into the string.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x05);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {

 
            // Selector 0x06. On a nonzero error code revisionNum keeps the caller's value.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x06);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
   
            // Selector 0x07, otherwise identical to the other 0xC6 getters.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x07);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {

            // Selector 0x08.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x08);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
 
            // Selector 0x09.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x09);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;

        }

        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
          
            // Selector 0x0A.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x0A);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;

        }

        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {

            // Selector 0x0B.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x0B);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;

        }


        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {

            // Selector 0x0D.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x0D);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;

        }


        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
      
            // Selector 0x0E.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x0E);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {

            // Selector 0x0F.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x0F);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
     
            // Selector 0x10.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x10);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
             
            // Selector 0x11.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x11);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }


        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
        
            // Selector 0x12. This is the highest revision selector used in this file.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC6);
            aeCmd.WriteByte(0x12);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                revisionNum = Encoding.Default.GetString(aeCmd.ReceivedData, 0, aeCmd.ReceivedDataLength).Trim();
            }

            return errorCode;
        }

        /// <summary>
        /// The arc getters all send command 0xC7 with a one-byte selector from 0x01 to 0x0D.
        /// Selectors 0x01, 0x02 and 0x0C return a 32-bit count, and the rest return a 16-bit value.
        /// </summary>
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {

            // Initialize return var in case there is an error.
            events = 0;

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x1);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Reads four bytes as an unsigned count in host byte order. On failure events
                // stays at the 0 set above.
                events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {

            // Initialize return var in case there is an error.
            events = 0;

            // Selector 0x02 also returns a four-byte unsigned count, decoded the same way as
            // selector 0x01.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x02);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            }
            return errorCode;
        }


        public virtual int GetArcSuppressionTime(out UInt16 time)
        {

            // Initialize return var in case there is an error.
            time = 0;

            // Selector 0x03. From here the arc getters read only two reply bytes.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x03);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Unsigned 16-bit decode. For example, bytes 64 00 give 100 on a little-endian
                // machine.
                time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {

            // Initialize return var in case there is an error.
            mode = 0;
 
            // Selector 0x04, returning a 16-bit mode value.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x04);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {

            // Initialize return var in case there is an error.
            mode = 0;

            // Selector 0x05, returning a 16-bit mode value.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x05);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {

            // Initialize return var in case there is an error.
            state = 0;

            // Selector 0x06. The state is returned as a raw 16-bit value without further
            // interpretation.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x06);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                state = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {

            // Initialize return var in case there is an error.
            mode = 0;

            // Selector 0x07, returning a 16-bit value.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x07);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {

            // Initialize return var in case there is an error.
            time = 0;

            // Selector 0x08. The time is returned as the raw 16-bit number from the device, with
            // no unit conversion.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x08);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {

            // Initialize return var in case there is an error.
            time = 0;

            // Selector 0x09, returning a raw 16-bit time.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x09);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                time = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {

            // Initialize return var in case there is an error.
            attempts = 0;

            // Selector 0x0A, returning a 16-bit attempt count.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x0A);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                attempts = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }

        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {

            // Initialize return var in case there is an error.
            window = 0;

            // Selector 0x0B, returning a 16-bit value.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x0B);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                window = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;

        }


        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {

            // Initialize return var in case there is an error.
            events = 0;

            // Selector 0x0C is the third arc selector that returns four bytes, like 0x01 and 0x02.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            aeCmd.WriteByte(0x0C);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                events = BitConverter.ToUInt32(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }


        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {

            // Initialize return var in case there is an error.
            mode = 0;

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xC7);
            // Selector 0x0D, the last arc selector used here, returning a 16-bit mode.
            aeCmd.WriteByte(0x0D);

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                mode = BitConverter.ToUInt16(aeCmd.ReceivedData, 0);
            }

            return errorCode;
        }



        /// <summary>
        /// The network getters send command 0xCC with selector 0x00 to 0x03. Unlike GetEEPROM, the
        /// output array is replaced before Execute runs, so a failed call hands back a fresh
        /// all-zero array rather than the caller's original one.
        /// </summary>
        public virtual int GetIPAddress(ref byte[] address)
        {

            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xCC);
            aeCmd.WriteByte(0x00);
            address = new byte[4]; // IP address is 4 bytes


            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Copies the first four reply bytes in the order received. Array.Copy throws if
                // fewer than four are present.
                Array.Copy(aeCmd.ReceivedData, address, 4);
            }

            return errorCode;
        }


        public virtual int GetDefaultGateway(ref byte[] address)
        {

            // Selector 0x01. Like GetIPAddress, a failed call leaves the caller with a new zeroed
            // four-byte array.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xCC);
            aeCmd.WriteByte(0x01);
            address = new byte[4]; // IP address is 4 bytes

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                Array.Copy(aeCmd.ReceivedData, address, 4);
            }

            return errorCode;
        }


        public virtual int GetSubnetMask(ref byte[] address)
        {

            // Selector 0x02. Same allocate-first behaviour and four-byte copy as the two getters
            // above.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xCC);
            aeCmd.WriteByte(0x02);
            address = new byte[4]; // IP address is 4 bytes

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                Array.Copy(aeCmd.ReceivedData, address, 4);
            }

            return errorCode;
        }

        public virtual int GetMACID(ref byte[] macID)
        {

            // Selector 0x03 returns six bytes instead of four. macID is reset to a new zeroed
            // six-byte array before the request is sent.
            AEBusCmdData aeCmd = new AEBusCmdData((byte)0xCC);
            aeCmd.WriteByte(0x03);
            macID = new byte[6]; // MAC ID is 6 bytes

            int errorCode = Comm.Execute(aeCmd, true);

            if (errorCode == 0)
            {
                // Takes exactly six bytes from the start of the reply. Any extra bytes are
                // ignored, and fewer than six make Array.Copy throw.
                Array.Copy(aeCmd.ReceivedData, macID, 6);
            }

            return errorCode;
        }

 
        
    }
}
