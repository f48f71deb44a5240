/*
 * Builds this device's Fast DAQ channel list and the page readers behind each channel, then
 * provides wrappers that each build one AEBus command, write its payload fields in a fixed order
 * and send it with Comm.Execute. Several setters update a cached property such as RegulationMode
 * or MaxPower only when the device returns the success code, so those properties hold only
 * acknowledged values. Overloads with a state argument send state 0 to an alternate selector or
 * code (STEP2, CMD2, FSYNC2, State0RegulationMode) and other values to the default one. Restoring
 * factory defaults first asks the user through a dialog and can be cancelled before anything is
 * sent.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using VFP.Tools;
using VFP.Forms;
using VFP.Lib;
using VFP.Forms.FastDAQ;

using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00: AEDevice
    {
        //////////////////////////////////////////////////////////////////////////
        // Fast DAQ
        //////////////////////////////////////////////////////////////////////////
        #region FastDAQ
        protected override void SetupFastDAQVariables()
        {
            // Clearing first means calling this again rebuilds the list instead of appending a
            // second set of the same five channels.
            FastDAQVariables.Clear();

            int i;
            // Finds the lowest scope level (0..19) whose value times ten covers twice MaxPower; if
            // no level qualifies, the loop runs out and i ends at 20, which is then passed on as
            // the power channels' level.
            for (i = 0; i < 20; i++)
            {
                if (ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower * 2) break;
            }
            int j;
            // Span of the frequency band in kHz, using integer division; for MinFrequency
            // 12,000,000 and MaxFrequency 14,000,000 this gives diff = 2000.
            uint diff = (MaxFrequency - MinFrequency) / 1000;
            // Lower edge of the frequency axis in kHz, moved down by half the span; with the
            // numbers above, min = 12000 - 1000 = 11000. The arithmetic is unsigned.
            uint min = (MinFrequency / 1000) - (diff / 2);
            for (j = 0; j < 20; j++)
            {
                // Same search as the power loop, but against twice the frequency span, giving the
                // level j used by the frequency channel; j also ends at 20 when no level
                // qualifies.
                if (ScopeTools.ScopeLevelToValue(j) * 10 >= diff * 2) break;
            }
            // On HALO, the power channels are declared float because the power readers below turn
            // each sample into a float; the other branch keeps raw uint power samples. The
            // trailing numeric arguments also differ between the two branches.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", min, j, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                // Gamma channels go on the right axis with fixed values (-1, -2) instead of the
                // computed levels, so their scale does not follow MaxPower or the frequency band.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, i, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, i, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", min, j, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }
        /// <summary>
        /// Reads one page of forward-power samples into data and reports the page count through
        /// maxPage. A non-zero status leaves data unconverted.
        /// </summary>
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int status = GetFastDAQData((int)FastDAQVar.PowerForwardWatts, page, ref data, ref maxPage);
            if (status == 0 && Features.HALO)
            {
                // Walks the buffer in 4-byte samples. The length must be a multiple of four,
                // because BitConverter.ToUInt32 throws when fewer than four bytes remain.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each raw uint32 is in tenths of a watt and is replaced in place by a float
                    // of the value divided by ten, so a raw 1234 becomes 123.4f. The in-place swap
                    // works because both types are four bytes and both conversions use the
                    // machine's byte order. This matches the float type given to this channel in
                    // the HALO branch above.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return status;
        }
        /// <summary>
        /// Same conversion as the forward-power reader, applied to the reflected-power variable;
        /// both must stay in step with the float type set for HALO in SetupFastDAQVariables.
        /// </summary>
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int status = GetFastDAQData((int)FastDAQVar.PowerReflectedWatts, page, ref data, ref maxPage);
            if (status == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return status;
        }
        /// <summary>
        /// Pass-through with no conversion, so frequency samples reach the chart as the raw uint
        /// the channel is declared with in both branches.
        /// </summary>
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData((int)FastDAQVar.DDSFrequency, page, ref data, ref maxPage);
        }
        /// <summary>
        /// The two gamma readers are plain pass-throughs; their samples are used as floats exactly
        /// as the device returns them.
        /// </summary>
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData((int)FastDAQVar.DSP_Gamma_Real, page, ref data, ref maxPage);
        }
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData((int)FastDAQVar.DSP_Gamma_Imaginary, page, ref data, ref maxPage);
        }
        //////////////////////////////////////////////////////////////////////////
        #endregion

        public virtual int DDSClockFrequency { get { return 396000000; } } //396Mhz
        
        //////////////////////////////////////////////////////////////////////////
        // Commands
        //////////////////////////////////////////////////////////////////////////
        #region Commands
        //////////////////////////////////////////////////////////////////////////
        public virtual int Off()
        {
            // Sends the power-off command with no payload. Like every command in this file, it
            // passes true as the second argument to Comm.Execute.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_INITIATE_POWER_OFF);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int On()
        {
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_INITIATE_POWER_REQ);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRegulationMode(byte mode)
        {
            // A single mode byte; RegulationMode changes only after the device returns the success
            // code, so a failed send leaves the old value.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_REGULATION_MODE);
            _cmd.WriteByte(mode);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                RegulationMode = mode;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRegulationMode(int state, byte mode)
        {
            // Payload is a power-request byte followed by the mode byte: state 0 sends
            // REQ_POWER_OFF, state 1 sends REQ_POWER_ON, and any other value sends REQ_POWER_NONE.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_REGULATION_MODE);

            if (state == 0)
                _cmd.WriteByte((byte)PowerReqStates.REQ_POWER_OFF);
            else if (state == 1)
                _cmd.WriteByte((byte)PowerReqStates.REQ_POWER_ON);
            else
                _cmd.WriteByte((byte)PowerReqStates.REQ_POWER_NONE);
            _cmd.WriteByte(mode);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
            {
                // On success, state 0 updates State0RegulationMode, while every other state,
                // including values above 1 that sent REQ_POWER_NONE, updates RegulationMode.
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetUserPowerLimit(ushort limit)
        {
            // The limit is sent as an unsigned 16-bit value. On success it becomes MaxPower, which
            // SetupFastDAQVariables reads when it next runs to size the power axis.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_USER_POWER_LIMIT);
            _cmd.WriteUShort(limit);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                MaxPower = limit;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            // On success the acknowledged limit is cached in ReflectedPowerLimit.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_USER_REFECTED_POWER_LIMIT);
            _cmd.WriteUShort(limit);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                ReflectedPowerLimit = limit;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            // Unlike the neighbouring limit setters, this one updates no cached property, even on
            // success.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_USER_EXTERNAL_FEEDBACK_LIMIT);
            _cmd.WriteUShort(limit);
            int status = Comm.Execute(_cmd, true);

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int RestoreFactoryDefaults()
        {
            // The command is created before the dialog, but nothing is sent until the user has
            // answered.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RESTORE_FACTORY_DEFAULTS);

            // Yes writes 1 and No writes 0 as the first payload byte. Cancel, or any other answer,
            // returns 0 at once without contacting the device.
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (result == DialogResult.Yes)
                _cmd.WriteByte(1);
            else if (result == DialogResult.No)
                _cmd.WriteByte(0);
            else
                return 0;
            // A second, always-zero byte follows the user's choice.
            _cmd.WriteByte(0);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
            {
                // OnResetting runs before the success message and only when the device accepts the
                // command; on failure only the status is returned.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetSetpoint(ushort setpoint)
        {
            // Sends the setpoint as one unsigned 16-bit value with no state selector.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_INITIATE_SET_POINT_REQ);
            _cmd.WriteUShort(setpoint);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            // A leading selector byte is written before the setpoint. The mapping runs backwards:
            // state 0 sends 3, state 1 sends 2, and any other value sends 1.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_INITIATE_SET_POINT_REQ);
            
            if (state == 0)
                _cmd.WriteByte(3);
            else if (state == 1)
                _cmd.WriteByte(2);
            else
                _cmd.WriteByte(1);
            // This overload sends the setpoint as 32 bits, unlike the 16-bit form above.
            _cmd.WriteUInt(setpoint);
            
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            // Sends the 16-bit value followed by a zero byte; MaxExternalLimit is updated only on
            // success.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_EXT_FEEDBACK_SETUP_CMD);
            _cmd.WriteUShort(value);
            _cmd.WriteByte(0);
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                MaxExternalLimit = value;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetControlMode(byte mode)
        {
            // Sends the mode byte and caches nothing.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_SET_CONTROL_MODE);
            _cmd.WriteByte(mode);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            // Every recipe setter below uses the same layout: recipe number, section selector
            // (CONFIG for recipe-wide values, STEP or STEP2 for per-step ones), step index,
            // parameter id, then a 32-bit value.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.CONFIG);
            // Recipe-wide parameters have no step, so 0 fills the step-index slot.
            _cmd.WriteByte(0);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_NUM_STEPS); // parameter

            _cmd.WriteInt(NumSteps);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            // Same recipe-wide layout as SetRecipeNumSteps; only the parameter id and value
            // differ.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.CONFIG);
            _cmd.WriteByte(0);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_NUM_ITERATIONS); // parameter

            _cmd.WriteInt(iterations);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            // Same recipe-wide layout; the output state is sent as a 32-bit value.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.CONFIG);
            _cmd.WriteByte(0);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_FINAL_OUT_STATE); // parameter

            _cmd.WriteInt(outputState);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            // Per-step parameters use the STEP selector and put the caller's step index in the
            // slot that recipe-wide commands fill with 0.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_TYPE); // parameter

            _cmd.WriteInt(stepType);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            // Same per-step layout; only the parameter id changes to the step duration.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_DURATION); // parameter

            _cmd.WriteInt(duration);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            // Same per-step layout for the setpoint; the value always goes out as 32 bits.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_SETPOINT); // parameter

            _cmd.WriteInt(setpoint);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            // State overload: state 0 selects the STEP2 section and any other value selects STEP;
            // everything after the selector matches the three-argument overload.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            if (state == 0)
                _cmd.WriteByte((byte)RecipeParameters.STEP2);
            else
                _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_SETPOINT); // parameter

            _cmd.WriteInt(setpoint);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            // Per-step layout with the ramp-mode parameter id.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_RAMP); // parameter

            _cmd.WriteInt(rampMode);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            // State 0 writes the STEP2 selector and any other value writes STEP, as in the
            // setpoint overload.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            if (state == 0)
                _cmd.WriteByte((byte)RecipeParameters.STEP2);
            else
                _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_RAMP); // parameter

            _cmd.WriteInt(rampMode);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            // Per-step layout with the ramp-rate parameter id.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_RAMP_RATE); // parameter

            _cmd.WriteInt(rampRate);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            // Same state-to-selector rule as the other state overloads: 0 gives STEP2, anything
            // else gives STEP.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            if (state == 0)
                _cmd.WriteByte((byte)RecipeParameters.STEP2);
            else
                _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_RAMP_RATE); // parameter

            _cmd.WriteInt(rampRate);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            // Per-step layout with the frequency-mode parameter id.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_FREQ_MODE); // parameter

            _cmd.WriteInt(freqMode);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            // State 0 writes STEP2 and any other state writes STEP; the rest of the payload is
            // unchanged.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            if (state == 0)
                _cmd.WriteByte((byte)RecipeParameters.STEP2);
            else
                _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_FREQ_MODE); // parameter

            _cmd.WriteInt(freqMode);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            // Per-step layout with the frequency parameter id; the frequency is sent as a 32-bit
            // value.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_FRQ); // parameter

            _cmd.WriteInt(frequency);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            // Same selector rule as the other state overloads, followed by the frequency
            // parameter.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_RECIPE_CONFIG_CMD);

            _cmd.WriteByte(recipe);
            if (state == 0)
                _cmd.WriteByte((byte)RecipeParameters.STEP2);
            else
                _cmd.WriteByte((byte)RecipeParameters.STEP);
            _cmd.WriteByte(step);
            _cmd.WriteByte((byte)RecipeSteps.RECIPE_STEP_FRQ); // parameter

            _cmd.WriteInt(frequency);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            // Pulse commands share one command code and open with a 16-bit sub-command. A 16-bit
            // value is followed by a zero 16-bit word, while 32-bit values such as delays,
            // on-times and duty cycle are written without one.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.PULSE_MSTSLV_MODE_CFG_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteShort(0);

            // PulseMasterSlaveMode is cached only when the device returns the success code.
            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                PulseMasterSlaveMode = mode;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            // Sub-command, 16-bit on/off value and zero pad; nothing is cached.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.PULSE_SYNC_OUT_ONOFF_CFG_CMD);
            _cmd.WriteUShort(onOff);
            _cmd.WriteShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            // The delay is 32 bits, so no zero pad follows it.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.PULSE_FIRST_FSYNCIN_TO_SYNC_DEL_CFG_CMD);
            _cmd.WriteUInt(delay);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            // Same 16-bit-value-plus-pad form as the master/slave mode setter, without caching.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.PULSE_MEM_MODE_CFG_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            // Here the sub-command is written through WriteUShort, where several neighbours use
            // WriteShort for the same field.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteUShort((ushort)PulsingCmd.PULSE_SW_PULSE_EN_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteUShort((ushort)PulsingCmd.PULSE_SW_ENABLE_CFG_CMD);
            // Convert.ToUInt16 turns true into 1 and false into 0.
            _cmd.WriteUShort(Convert.ToUInt16(enabled));
            _cmd.WriteShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            // Same form as the other 16-bit pulse settings; PulseArcMode is updated only on
            // success.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.ARC_DET_RESP_MODE_CFG_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteShort(0);

            int status = Comm.Execute(_cmd, true);

            if (status == (int)AEBusCommErrorCodes.AE_BUS_COMM_STATUS__SUCCESS)
                PulseArcMode = mode;

            return status;
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            // Sub-command followed by a 32-bit time, with no pad.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteShort((short)PulsingCmd.PULSE_SLV_MAX_ON_TIME_CFG_CMD);
            _cmd.WriteUInt(time);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            // State 0 selects the CMD2 variant of the slave max-on-time sub-command; any other
            // value selects the default one.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            if (state == 0)
                _cmd.WriteShort((short)PulsingCmd.PULSE_SLV_MAX_ON_TIME_CFG_CMD2);
            else
                _cmd.WriteShort((short)PulsingCmd.PULSE_SLV_MAX_ON_TIME_CFG_CMD);
            _cmd.WriteUInt(time);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            // 16-bit mode followed by a zero 16-bit word.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteUShort((ushort)PulsingCmd.PULSE_SYNC_OUT_MODE_CFG_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteUShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            // The duty cycle is 32 bits and has no pad.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteUShort((ushort)PulsingCmd.PULSE_SLV_DUTY_CYCLE_CFG_CMD);
            _cmd.WriteUInt(cycle);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            // State 0 selects the FSYNC2 delay sub-command; every other value selects FSYNC1.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            if (state == 0)
                _cmd.WriteUShort((ushort)PulsingCmd.PULSE_FSYNC2_TO_SYNC_DEL_CMD);
            else
                _cmd.WriteUShort((ushort)PulsingCmd.PULSE_FSYNC1_TO_SYNC_DEL_CMD);
            _cmd.WriteUInt(delay);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            // 16-bit timeout followed by a zero 16-bit word.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_PULSE_CONFIG_CMD);

            _cmd.WriteUShort((ushort)PulsingCmd.PULSE_FSYNCIN_FT_TIMEOUT_CFG_CMD);
            _cmd.WriteUShort(timeout);
            _cmd.WriteUShort(0);

            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////

        //////////////////////////////////////////////////////////////////////////
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            // Sends the recipe number as one unsigned 16-bit value and caches nothing.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_ACTIVE_RECIPE);
            _cmd.WriteUShort(ActiveRecipe);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            // Sends mode, ramp-up and ramp-down as three unsigned 16-bit values, in that order.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_UPDATE_RAMP_PARAMS);
            _cmd.WriteUShort(mode);
            _cmd.WriteUShort(up);
            _cmd.WriteUShort(down);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_UPDATE_RAMP_PARAMS);
            
            // State 1 writes RAMP_PARAM_STATE1 and state 0 writes RAMP_PARAM_STATE2. Any other
            // value writes no selector, so the packet is then identical to the three-argument
            // overload.
            if (state == 1)
                _cmd.WriteUShort((ushort)RampParamState.RAMP_PARAM_STATE1);
            else if (state == 0)
                _cmd.WriteUShort((ushort)RampParamState.RAMP_PARAM_STATE2);
            _cmd.WriteUShort(mode);
            _cmd.WriteUShort(up);
            _cmd.WriteUShort(down);
            
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        public virtual int SetRampMemoryMode(ushort mode)
        {
            // Shares the ramp-parameter command code, but puts a RampParams code in the first
            // word, followed by the mode and two zero words, so the packet has four 16-bit fields.
            AEBusCmdData _cmd = new AEBusCmdData((byte)AEBusCMD.FAST_UPDATE_RAMP_PARAMS);
            _cmd.WriteUShort((ushort)RampParams.RAMP_MODE_MEM_MODE_EN_CFG_CMD);
            _cmd.WriteUShort(mode);
            _cmd.WriteUShort(0);
            _cmd.WriteUShort(0);
            return Comm.Execute(_cmd, true);
        }
        //////////////////////////////////////////////////////////////////////////
        #endregion
    }
}
