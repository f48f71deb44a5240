/*
 * Sends commands to one generator model over the AE bus and sets up its FastDAQ capture channels.
 * Each command method builds an AEBusCmdData frame from a command byte and fields written in a
 * fixed order, passes it to Comm.Execute, and returns the status. Some setters copy the accepted
 * value into a cached property (MaxPower, RegulationMode, State0RegulationMode,
 * ReflectedPowerLimit, MaxExternalLimit), but only when the device returns Success.
 * SetupFastDAQVariables rebuilds the list of plotted channels from MaxPower and the frequency
 * limits, and links each channel to a reader that fetches pages from channels 1 to 5 through
 * GetFastDAQData. Because the power scale is derived from MaxPower, a successful SetUserPowerLimit
 * changes the scale built by the next setup call. All recipe methods share one command that
 * carries a recipe number, a subcommand, two selector bytes and an int value.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Network;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00
    {
        #region FASTDAQ
        /// <summary>
        /// Rebuilds FastDAQVariables from scratch, so a second call replaces the channels instead
        /// of adding to them. The scales chosen here come from MaxPower, MinFrequency and
        /// MaxFrequency as they are at the time of the call.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // Clearing first keeps channel entries from being duplicated when setup runs more than
            // once.
            FastDAQVariables.Clear();

            int fastDAQPowerScope;

            // Finds the smallest scope level from 0 to 19 whose value times ten reaches 120% of
            // MaxPower, which leaves 20% headroom on the axis. If no level qualifies, the loop
            // ends with fastDAQPowerScope at 20. For example, with MaxPower 1000 the target is
            // 1200, so the first level whose ScopeLevelToValue result is at least 120 is chosen.
            for (fastDAQPowerScope = 0; fastDAQPowerScope < 20; fastDAQPowerScope++)
            {
                if (ScopeTools.ScopeLevelToValue(fastDAQPowerScope) * 10.0 >= MaxPower * 1.2)
                {
                    break;
                }
            }

           

            int FastDAQFrequencyScope;
            // The limits are in Hz and are turned into kHz by integer division, so fractions of a
            // kHz are dropped. For example, limits of 12,000,000 and 14,000,000 Hz give a range of
            // 2000 kHz.
            uint fastDAQFrequencyRange = ((uint)MaxFrequency - (uint)MinFrequency) / 1000;
            // The axis starts half a range below the lower limit. In the example above that is
            // 12000 minus 1000, which is 11000 kHz.
            uint fastDAQFrequencyMin = (((uint)MinFrequency) / 1000) - (uint)(fastDAQFrequencyRange / 2);

            // Uses the same search as for power, but the target is twice the kHz range, so the
            // axis reaches from half a range below the minimum to half a range above the maximum.
            // A 2000 kHz range needs a level whose value times ten is at least 4000. If no level
            // qualifies, the scope is 20.
            for (FastDAQFrequencyScope = 0; FastDAQFrequencyScope < 20; FastDAQFrequencyScope++)
            {
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(FastDAQFrequencyScope) * 10 >= ((uint)(fastDAQFrequencyRange * 2)))
                {
                    break;
                }
            }

            // HALO devices declare the power channels as float, because the power readers below
            // turn the raw words into floats with one decimal place. The non-HALO entries keep
            // uint and also pass -1 instead of 0 in one constructor argument.
            if (Features.HALO)
            {
                //REQ 4665
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, fastDAQPowerScope, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));//REQ 5673
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, fastDAQPowerScope, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));//REQ 5673
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, fastDAQPowerScope, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, fastDAQPowerScope, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }

            // Frequency is the only channel whose offset is computed: it uses fastDAQFrequencyMin
            // in kHz and the scope level found by the loop above.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", fastDAQFrequencyMin, FastDAQFrequencyScope, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));//REQ 5673

            // In AE mode the list gets debug versions of the two gamma channels plus six extra
            // traces. The method then returns early.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673

                // The six entries that pass true reuse the two gamma readers, so they draw their
                // data from channels 4 and 5. Within one reader they differ only in the two small
                // integer arguments that follow the flag.
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current Meas.", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                FastDAQVariables.Add(new FastDAQDebugVariable("Setpoint Upper 16bits", "", true, 1, 1, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "", true, 1, 3, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673

                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                FastDAQVariables.Add(new FastDAQDebugVariable("Setpoint Lower 16bits", "", true, 2, 1, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "", true, 2, 3, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));//REQ 5673
                // This early return is what keeps the two plain gamma entries at the end out of
                // the AE-mode list.
                return;
            }

            // Reached only outside AE mode. These plain gamma entries read from the same channels
            // 4 and 5 as the debug versions, with the same colors, axis and range values.
            FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
            FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));

        }

        /// <summary>
        /// Reads one page of forward power from channel 1. maxPage is passed by reference so
        /// GetFastDAQData can report the page count back. A status of 0 means success; with any
        /// other status the buffer is returned as it is.
        /// </summary>
        virtual public int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int status = GetFastDAQData(1, page, ref data, ref maxPage);
            if(status == 0)
            {
                // The data is treated as consecutive 4-byte words. Each word is read as an
                // unsigned integer, divided by 10 as a float, and its float bytes are written back
                // into the same slot; for example, raw 12345 becomes 1234.5f. The buffer length
                // must be a multiple of 4, because BitConverter.ToUInt32 throws when fewer than
                // four bytes remain. Reads and writes both use the machine's byte order.
                if (Features.HALO)//REQ5486
                {
                    //We need to trick the FastDAQ out, since it will divide the raw uint value by 10 or 100 if we give it as a float.
                    for (int i = 0; i < data.Length; i += 4)
                    {
                        //REQ 4797, divide value by 10 to keep an extra digit on the front end
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Works like the forward power reader but reads channel 2. The HALO conversion must stay
        /// the same in both readers so both power traces match the float type declared in
        /// SetupFastDAQVariables.
        /// </summary>
        virtual public int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int status = GetFastDAQData(2, page, ref data, ref maxPage);
            

            if (status == 0)
            {
                if (Features.HALO)//REQ5486
                {
                    //We need to trick the FastDAQ out, since it will divide the raw uint value by 10 or 100 if we give it as a float.
                    for (int i = 0; i < data.Length; i += 4)
                    {
                        //REQ 4797, divide value by 10 to keep an extra digit on the front end
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10), 0, data, i, 4);
                    }
                }
            }
            return status;
        }
        /// <summary>
        /// Returns frequency pages from channel 3 with no conversion, in the units the device
        /// reports.
        /// </summary>
        virtual public int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        /// <summary>
        /// Returns channel 4 unconverted. In AE mode this reader also supplies the DC Current
        /// Meas., Setpoint Upper 16bits and DC Voltage Control traces.
        /// </summary>
        virtual public int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        /// <summary>
        /// Returns channel 5 unconverted. In AE mode this reader also supplies the DC Voltage
        /// Meas., Setpoint Lower 16bits and RF Drive Control traces.
        /// </summary>
        virtual public int GetGammaImaginaryFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        // REQ 5726 - Added this to simplify converting frequency limits to HZ
        virtual public int DDSClockFrequency
        {
            // Returns the fixed value 396,000,000. Because the property is virtual, a derived
            // device can supply a different value.
            get
            {
                return 396000000;
            }
        }

        /// <summary>
        /// Sends the power-off command with no payload and returns the status from Comm.Execute. No
        /// cached state changes.
        /// </summary>
        virtual public int Off()
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_CtrlPowerOff);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// The power-on counterpart of Off, also sent with no payload and with no cached state
        /// changed.
        /// </summary>
        virtual public int On()
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_CtrlPowerOn);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// RegulationMode is updated only when the device returns Success, so after a failed send
        /// the cache still holds the last accepted mode.
        /// </summary>
        virtual public int SetRegulationMode(byte mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRegMode);
            busCmd.WriteByte(mode);

            int ret = Comm.Execute(busCmd, true);
            if (ret == VFP.Status1.Success)
            {
                RegulationMode = mode;
            }

            return ret;
        }

        virtual public int SetRegulationMode(int state, byte mode)
        {

            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRegMode);

            // The state index is sent in reverse order: state 0 goes out as 2, state 1 as 1, and
            // any other state, including negative values, as 0. The mode byte follows.
            if (state == 0)
            {
                busCmd.WriteByte(2);
            }
            else if (state == 1)
            {
                busCmd.WriteByte(1);
            }
            else
            {
                busCmd.WriteByte(0);
            }
            busCmd.WriteByte(mode);

            int ret = Comm.Execute(busCmd, true);
            if (ret == VFP.Status1.Success)
            {
                // Only state 0 has its own cache. Every other state, not just 1, updates
                // RegulationMode.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode; //REQ 5120
                }
            }
            return ret;

        }

        /// <summary>
        /// The limit is sent as a 16-bit value, so it ranges from 0 to 65535.
        /// </summary>
        virtual public int SetUserPowerLimit(ushort limit)
        {

            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetInterlockLevelForwardPower);
            busCmd.WriteUShort(limit);

            int ret = Comm.Execute(busCmd, true);
            if (ret == VFP.Status1.Success)
            {
                // SetupFastDAQVariables also uses MaxPower to pick the power scope, so the FastDAQ
                // scale follows this limit the next time the channels are rebuilt.
                MaxPower = limit;
            }

            return ret;

        }

        /// <summary>
        /// Follows the same pattern as SetUserPowerLimit: on Success, ReflectedPowerLimit takes the
        /// new value.
        /// </summary>
        virtual public int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetInterlockLevelReflectedPower);
            busCmd.WriteUShort(limit);
            int ret = Comm.Execute(busCmd, true);
            if (ret == VFP.Status1.Success)
            {
                ReflectedPowerLimit = limit;
            }
            return ret;
        }

        /// <summary>
        /// Unlike the other limit setters, this one caches nothing on success; the caller gets only
        /// the status.
        /// </summary>
        virtual public int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetInterlockLevelExternalFeedback);
            busCmd.WriteUShort(limit);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Asks the user before sending anything. The answer either sets the payload or cancels the
        /// whole operation.
        /// </summary>
        virtual public int RestoreFactoryDefaults()
        {
            //FR 4974 - Added confirmation dialog.
            DialogResult result = AEMessageBox.Show(Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_RestoreFactoryDefaults);

            // Yes sends a 16-bit 1 and No sends a 16-bit 0, which tells the device which answer
            // was given at the prompt.
            if (result == DialogResult.Yes)
            {
                busCmd.WriteShort(1);
            }
            else if (result == DialogResult.No)
            {
                busCmd.WriteShort(0);
            }
            else
            {
                // Cancel, or any other dialog result, returns Success without sending the command.
                // A caller therefore cannot tell a cancelled restore from a completed one by the
                // return value.
                return VFP.Status1.Success;
            }

            int ret = Comm.Execute(busCmd, true);
            // OnResetting and the success message run only after the device accepts the command.
            // On failure neither runs, and the error status is returned.
            if (ret == VFP.Status1.Success)
            {
                //Subscribers will be called to resync to the new limits.
                OnResetting();

                //REQ 4429 - Additional dialog for factory default success.
                AEMessageBox.Show(Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return ret;
        }

        /// <summary>
        /// Sends a single setpoint as a 16-bit value, with no state byte and nothing cached.
        /// </summary>
        virtual public int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetSetPoint);
            busCmd.WriteUShort(setpoint);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// The state mapping here differs from SetRegulationMode: state 0 is sent as 3, state 1 as
        /// 2 and any other state as 1. A 32-bit setpoint follows, and nothing is cached.
        /// </summary>
        virtual public int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetSetPoint);

            if (state == 0)
            {
                busCmd.WriteByte(3);
            }
            else if (state == 1)
            {
                busCmd.WriteByte(2);
            }
            else
            {
                busCmd.WriteByte(1);
            }
            busCmd.WriteUInt(setpoint);

            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// The 16-bit value is followed by a zero byte. MaxExternalLimit is updated only on
        /// Success.
        /// </summary>
        virtual public int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetMaxExternalFeedbackValue);
            busCmd.WriteUShort(value);
            busCmd.WriteByte(0);

            int ret = Comm.Execute(busCmd, true);
            if (ret == VFP.Status1.Success)
            {
                MaxExternalLimit = value;
            }
            return ret;
        }

        /// <summary>
        /// Sends the mode byte unchanged and caches nothing, unlike SetRegulationMode.
        /// </summary>
        virtual public int SetControlMode(byte mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetControlMode);
            busCmd.WriteByte(mode);

            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Every recipe setter below sends the same frame: the recipe number, a subcommand byte,
        /// two selector bytes, then an int value. Here the subcommand is SetNumSteps and both
        /// selector bytes are zero.
        /// </summary>
        virtual public int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)AE_Recipe_Commands.NETIF_RECIPE_SetNumSteps);
            busCmd.WriteByte(0);  //reserved
            busCmd.WriteByte(0);  //reserved
            busCmd.WriteInt(NumSteps);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Uses literal bytes instead of enum members: subcommand 0 with a fourth byte of 1 selects
        /// the iteration count.
        /// </summary>
        virtual public int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte(0);  //recipe settings
            busCmd.WriteByte(0);  //reserved
            busCmd.WriteByte(1);  //number of iterations
            busCmd.WriteInt(iterations);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Uses the same frame as SetRecipeNumIterations, with a fourth byte of 2 selecting the
        /// final output state.
        /// </summary>
        virtual public int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte(0);  //recipe settings
            busCmd.WriteByte(0);  //reserved
            busCmd.WriteByte(2);  //final output state
            busCmd.WriteInt(outputState);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// The per-step setters send SetStep, the step index, then a field selector from
        /// AE_Recipe_Step_Commands. The step index is not range-checked here.
        /// </summary>
        virtual public int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_TYPE));// STEP_TYPE is sub sub cmd 0
            busCmd.WriteInt(stepType);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Same per-step frame with the duration selector. The int is sent unchanged, so its units
        /// are whatever the device expects.
        /// </summary>
        virtual public int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_DURATION));// STEP_DURATION is sub sub cmd 1
            busCmd.WriteInt(duration);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// The three-argument form always sends SetStep, which gives the same frame as the
        /// four-argument overload called with a nonzero state.
        /// </summary>
        virtual public int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_SETPOINT));// STEP_SETPOINT is sub sub cmd 2
            busCmd.WriteInt(setpoint);
            return Comm.Execute(busCmd, true);
        }

        //state argument is ignored unless dual-pulsing mode is enabled. For recipes in non-dual pulsing modes, leave this argument 0.
        virtual public int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            // Only state 0 switches the subcommand to SetStepN. Any nonzero state, not only 1,
            // falls through to SetStep.
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            // if state = 0, send NETIF_RECIPE_SetStepN, else array index is 0, send NETIF_RECIPE_SetStep1
            if (state == 0)
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStepN));
            } 
            else
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_SETPOINT));// STEP_SETPOINT is sub sub cmd 2
            busCmd.WriteInt(setpoint);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Sends SetStep with the ramp-mode selector, which is the frame the four-argument overload
        /// sends for a nonzero state.
        /// </summary>
        virtual public int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_RAMP_MODE));// STEP_RAMP_MODE is sub sub cmd 3
            busCmd.WriteInt(rampMode);
            return Comm.Execute(busCmd, true);
        }

        //state argument is ignored unless dual-pulsing mode is enabled. For recipes in non-dual pulsing modes, leave this argument 0.
        virtual public int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            // As in the setpoint overload, state 0 selects SetStepN and any other value selects
            // SetStep. The step index and ramp-mode selector follow unchanged.
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            // if state = 0, send NETIF_RECIPE_SetStepN, else array index is 0, send NETIF_RECIPE_SetStep1
            if (state == 0)
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStepN));
            }
            else
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_RAMP_MODE));// STEP_RAMP_MODE is sub sub cmd 3
            busCmd.WriteInt(rampMode);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Sends SetStep with the ramp-rate selector and the rate as an int.
        /// </summary>
        virtual public int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_RAMP_RATE));// STEP_RAMP_RATE is sub sub cmd 4
            busCmd.WriteInt(rampRate);
            return Comm.Execute(busCmd, true);
        }

        //state argument is ignored unless dual-pulsing mode is enabled. For recipes in non-dual pulsing modes, leave this argument 0.
        virtual public int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            // State 0 selects SetStepN and any other state selects SetStep, matching the other
            // state-aware step setters.
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            // if state = 0, send NETIF_RECIPE_SetStepN, else array index is 0, send NETIF_RECIPE_SetStep1
            if (state == 0)
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStepN));
            }
            else
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_RAMP_RATE));// STEP_RAMP_RATE is sub sub cmd 4
            busCmd.WriteInt(rampRate);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Sends SetStep with the frequency-mode selector. This overload has no comment about dual
        /// pulsing, but it behaves like the four-argument form called with a nonzero state.
        /// </summary>
        virtual public int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_FREQ_MODE));// STEP_FREQ_MODE is sub sub cmd 5
            busCmd.WriteInt(freqMode);
            return Comm.Execute(busCmd, true);
        }

        virtual public int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            // Same state rule as the other overloads: 0 selects SetStepN, anything else selects
            // SetStep.
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            // if state = 0, send NETIF_RECIPE_SetStepN, else array index is 0, send NETIF_RECIPE_SetStep1
            if(state == 0)
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStepN));
            }
            else
            {
                busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_FREQ_MODE));// STEP_FREQ_MODE is sub sub cmd 5
            busCmd.WriteInt(freqMode);
            return Comm.Execute(busCmd, true);
        }

        /// <summary>
        /// Frequency has no state-aware overload, so it is always sent with SetStep, and the int
        /// value goes out unchanged.
        /// </summary>
        virtual public int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData((byte)AE_Commands.NETIF_SetRecipe);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)(AE_Recipe_Commands.NETIF_RECIPE_SetStep));
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)(AE_Recipe_Step_Commands.NETIF_RECIPE_SETSTEP_STEP_FREQUENCY));// STEP_FREQ is sub sub cmd 6
            busCmd.WriteInt(frequency);
            return Comm.Execute(busCmd, true);
        }
        
    }
}
