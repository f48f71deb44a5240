#region Using directives

using System;
using System.Reflection;
using System.Resources;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using AECommLibrary;
using VFP.Properties;
using VFP.Forms.TuningLog;
#endregion

namespace VFP.Devices
{
    partial class Device_7434688_A00
    {
        #region recipe comands
        #region recipe step commands
        //======================================================================================================
        /// <summary>
        ///     Read step setpoint regulation mode. 
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="rampMode"> KW Regulation Mode (0) or MW Regulation Mode (1) </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            // This overload always queries the active state. Use the overload taking a state to
            // read the default state.
            cmd.WriteByte(1); // Recipe State, active state only  
            cmd.WriteByte(step); // recipe step number
            // On the RecipeSetpoint command, the last byte selects the field: 3 regulation mode, 4
            // setpoint level, 5 time or ramp mode, 6 step time.
            cmd.WriteByte(3); // Sub Command Data
            
            // Send Command
            int status = Comm.Execute(cmd, true);
            // On failure the ref value is left untouched, so callers must check the status before
            // using it.
            if (status != 0) return status;

            // Extract the data.
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepRampMode()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint regulation mode. 
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="state"> Active state (1) or default state (0)</param>
        /// <param name="rampMode"> KW Regulation Mode (0) or MW Regulation Mode (1) </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            // A state of 0 is sent as 2 (default state). Any other value, not just 1, is sent as 1
            // (active state).
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1); // Recipe State  
            cmd.WriteByte(step); // recipe step number
            cmd.WriteByte(3); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepRampMode()
        //======================================================================================================
        /// <summary>
        /// Read recipe setpoint.
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="rampRate"> Setpoint step level </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            cmd.WriteByte(1); // Recipe State  
            cmd.WriteByte(step); // recipe step number
            // Field 4 on RecipeSetpoint is the setpoint level. The overload taking a state sends
            // the same field.
            cmd.WriteByte(4); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepRampRate()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint time.
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="state"> Active state (1) or default state (0)</param>
        /// <param name="rampRate"> Setpoint step level </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            // A state of 0 is sent as 2 (default state). Any other value is sent as 1 (active
            // state).
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1); // Recipe State  
            cmd.WriteByte(step); // recipe step number
            cmd.WriteByte(4); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepRampRate()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint time mode 
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="freqMode"> Time Mode (0)  or Ramp Mode(1)</param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            cmd.WriteByte(1); // Recipe State   
            cmd.WriteByte(step); // recipe step number
            // Field 5 is the time or ramp mode. The byte order must stay recipe, state, step,
            // field.
            cmd.WriteByte(5); // Sub Command Data
            
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepFreqMode()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint time mode 
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="state"> Active state (1) or default state (0)</param>
        /// <param name="freqMode"> Time Mode (0)  or Ramp Mode(1)</param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            // A state of 0 is sent as 2 (default state). Any other value is sent as 1 (active
            // state).
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1); // Recipe State   
            cmd.WriteByte(step); // recipe step number
            cmd.WriteByte(5); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepFreqMode()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint time in milliseconds.
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="frequency"> Step time in milliseconds </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number / (0-7)
            cmd.WriteByte(1); // Recipe Active state / (1 = active) 
            cmd.WriteByte(step); // recipe step number
            // Field 6 is the step time in milliseconds.
            cmd.WriteByte(6); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepFrequency()
        //======================================================================================================
        /// <summary>
        /// Read step setpoint time in milliseconds.
        /// </summary>
        /// <param name="recipe"> Recipe number to get the information from </param>
        /// <param name="step"> Recipe step number to get the information from </param>
        /// <param name="state"> Active state (1) or default state (0) </param>
        /// <param name="frequency"> Step time in milliseconds </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeSetpoint);

            //  Write the subcommand data
            cmd.WriteByte(recipe); // Recipe Number
            // A state of 0 is sent as 2 (default state). Any other value is sent as 1 (active
            // state).
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1); // Recipe State  
            cmd.WriteByte(step); // recipe step number
            cmd.WriteByte(6); // Sub Command Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return status;

        }// GetRecipeStepFrequency()
        #endregion
        #region recipe button command
        //======================================================================================================
        /// <summary>
        /// This function is used to query the recipe that is currently active.
        /// </summary>
        /// <param name="recipe"> The recipe that is currently active (0-7)</param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeButton);
            // The same sub command as GetRecipeStatus. Only byte 0 of the reply is used here.
            cmd.WriteByte((byte)RecipeButtonSubCommand.GetRecipeStatus);

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            recipe = cmd.ReceivedData[0];

            return status;
        }// GetActiveRecipe()
        //======================================================================================================
        /// <summary>
        /// This function is used to query the current recipe status and the active state.
        /// </summary>
        /// <param name="activeRecipe"> The recipe that is currently active (0-7)</param>
        /// <param name="recipeIteration"> The number of recipe iterations that have elapsed . This is a bit count, so it is not the current recipe iteration </param>
        /// <param name="recipeStep"> The recipe step ( 0-7 ) that is currently active </param>
        /// <param name="statusFlags"> The recipe status flags </param>
        /// <returns> 0 if the read was successful </returns> 
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Init
            activeRecipe = 0;
            // The out values are zeroed first so the caller sees 0 in every field when the read
            // fails.
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.RecipeButton);
            cmd.WriteByte((byte)RecipeButtonSubCommand.GetRecipeStatus);

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            activeRecipe = cmd.ReceivedData[0];
            // Reply layout: recipe at byte 0, a 16-bit iteration count at bytes 1 and 2, the step
            // at byte 3, and flags at byte 4.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];

            return status;

        }// GetRecipeStatus()
        #endregion recipe button command
        #endregion recipe commands
        #region Instrument Commands

        //==================================================================================================
        /// <summary>
        ///     Read EEPROM from given module . 
        /// </summary>
        /// <param name="moduleID"> Module ID (0 -Customer, 1 -Calibration) </param>
        /// <param name="blockOffset"> Block of EEPROM data is returned </param>
        /// <param name="data"> EEPROM data on return </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref Byte[] data)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ReadEEPROM);

            //  Write the subcommand data
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // Sub command 3 fetches the data of the selected module and block.
            cmd.WriteByte(3);           // Sub Command: Get Data

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            data = new Byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);

            return status;

        }// GetEEPROM()
        //==================================================================================================
        /// <summary>
        ///     Get Loop control. 
        /// </summary>
        /// <param name="mode"> Loop control mode. (0 for power, 1 for voltage) </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.LoopControl);

            //  Write the subcommand data
            cmd.WriteByte((byte)AEBusCommands.LoopControl);     // Sub Command: Get Loop control

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;
        }// GetLoopControlMode()
        //==================================================================================================
        /// <summary>
        ///     Get Digital Pulse Frequency. 
        /// </summary>
        /// <param name="freq"> Pulse frequency in Hertz.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetPulseFrequency(out uint freq)
        {
            // Zeroed first so the out value is defined when the read fails.
            freq = 0;
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.PulseFrequency);

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;
        }// GetPulseFrequency()
        //==================================================================================================
        /// <summary>
        ///     Get pulse duty cycle.         
        /// </summary>
        /// <param name="dutyCycle"> Pulse duty cycle.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.PulseDutyCycle);

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetPulseDutyCycle()
        //==================================================================================================
        /// <summary>
        ///     Get motherboard FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            // On FWandFPGARev, the byte selects the part to report: 1 motherboard FPGA, 4 Coldfire
            // bootloader, 5 Coldfire FPGA, 6 to 8 comm card application, bootloader and FPGA, 9 to
            // 11 DC control main, boost and buck FPGA.
            cmd.WriteByte((byte)1); // Motherboard FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetMotherboardFPGAFirmwareRevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get Coldfire bootloader revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)4); // Coldfire bootloader Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();

            return status;
        }// GetColdfireBootloaderRevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get Coldfire FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)5); // Coldfire FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;
        }// GetColdfireFPGARevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get comm card application revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)6); // Comm card application Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetCommCardAppRevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get comm card bootloader revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)7); // Comm card bootloader Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetCommCardBootloaderRevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get comm card FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)8); // Comm card FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetCommCardFPGARevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get DC control main FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)9); // DC control main FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetDCControlMainFPGARevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get DC control boost FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)10); // DC control boost FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetDCControlBoostFPGARevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get DC control buck FPGA revision number.         
        /// </summary>
        /// <param name="revisionNum"> Revision number text on return.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.FWandFPGARev);
            cmd.WriteByte((byte)11); // DC control buck FPGA Rev.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return status;

        }// GetDCControlBuckFPGARevisionNumber()
        //==================================================================================================
        /// <summary>
        ///     Get Arc events per run.         
        /// </summary>
        /// <param name="events"> arc events per run </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            // On ArcManagement, the byte selects the setting. Settings 1, 2 and 12 are read as
            // 32-bit counts and all others as 16-bit values.
            cmd.WriteByte((byte)1); // arc events per run

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;

        }// GetArcEventsPerRun()
        //==================================================================================================
        /// <summary>
        ///     Get Arc events per second.         
        /// </summary>
        /// <param name="events"> arc events per second </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)2); // arc events per second

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;

        }// GetArcEventsPerSecond()
        //==================================================================================================
        /// <summary>
        ///     Get Arc Suppression time.         
        /// </summary>
        /// <param name="time"> arc suppression time </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)3); // ArcSuppressionTime

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcSuppressionTime()
        //==================================================================================================
        /// <summary>
        ///     Get Arc reflected power detection mode.         
        /// </summary>
        /// <param name="mode"> arc RF power detection mode </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)4); // ArcReflectedPowerDetectionMode

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcReflectedPowerDetectionMode()
        //==================================================================================================
        /// <summary>
        ///     Get Arc external input mode.         
        /// </summary>
        /// <param name="mode"> arc input mode. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)5); // ArcExternalArcInputMode

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcExternalInputMode()
        //==================================================================================================
        /// <summary>
        ///     Get Arc RF power latch state.         
        /// </summary>
        /// <param name="state"> arc rf power latch state. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)6); // ArcRFPowerLatchState

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcRFPowerLatchState()
        //==================================================================================================
        /// <summary>
        ///     Get Arc output signal control.         
        /// </summary>
        /// <param name="mode"> arc output signal control. 0 -Arc Output is high-z, 1-Arc Output is grounded.</param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)7); // ArcOutputSignalControl

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcOutputSignalControl()
        //==================================================================================================
        /// <summary>
        ///     Get Arc initial delay time.         
        /// </summary>
        /// <param name="time"> arc initial delay time. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)8); // ArcConfigInitialDelayTime

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcInitialDelayTime()
        //==================================================================================================
        /// <summary>
        ///     Get Arc setpoint delay time.         
        /// </summary>
        /// <param name="time"> arc setpoint delay time. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)9); // ArcSetPointDelayTime

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcSetpointDelayTime()
        //==================================================================================================
        /// <summary>
        ///     Get arc attempts.         
        /// </summary>
        /// <param name="attempts"> arc attempts. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)10); // ArcAttempts

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcNumberOfAttempts()
        //==================================================================================================
        /// <summary>
        ///     Get arc reflection coefficient.         
        /// </summary>
        /// <param name="window"> arc reflection coefficient window. </param>
        /// <returns> 0 if read was successful </returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)11); // ArcReflectionCoefficient

            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcReflectionCoefficientWindow()
        //==================================================================================================
        /// <summary>
        ///     Get cumulative arc events         
        /// </summary>
        /// <param name="events"> cumulative arc events. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)12); // ArcCumulativeEvents
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return status;

        }// GetCumulativeArcEvents()
        //==================================================================================================
        /// <summary>
        ///     Get arc gamma detection mode.        
        /// </summary>
        /// <param name="mode"> arc gamma detection mode. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.ArcManagement);
            cmd.WriteByte((byte)13); // ArcGammaDetectionMode
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return status;

        }// GetArcGammaDetectionMode()
        //==================================================================================================
        /// <summary>
        ///     Get IP address.         
        /// </summary>
        /// <param name="address"> IP address. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            // Network sub commands used here: 0 IP, 1 gateway, 2 mask, 3 MAC, 4 PHY, 8 DHCP, 200
            // domain name, 202 DNS address, 203 DNS configuration.
            cmd.WriteByte(0);       // Sub Command: Get IP Address
            // Send Command
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }// GetIPAddress()
        //==================================================================================================
        /// <summary>
        ///     Get Default Gateway.         
        /// </summary>
        /// <param name="address"> Default gateway. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(1);       // Sub Command: Get Default Gateway
            // Send Command
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }// GetDefaultGateway()
        //==================================================================================================
        /// <summary>
        ///     Get Subnet Mask.         
        /// </summary>
        /// <param name="address"> Subnet Mask. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(2);       // Sub Command: Get Subnet Mask
            // Send Command
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            Array.Copy(cmd.ReceivedData, address, 4);

            return status;
        }// GetSubnetMask()
        //==================================================================================================
        /// <summary>
        ///     Get MAC ID.         
        /// </summary>
        /// <param name="macID"> MAC ID. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(3);       // Sub Command: Get MAC ID
            // Send Command
            macID = new byte[6];
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            Array.Copy(cmd.ReceivedData, macID, 6);

            return status;
        }// GetMACID()
        //==================================================================================================
        /// <summary>
        ///     Get PHY Status.
        /// </summary> 
        /// <param name="readFail"> PHY read fail status on return.</param>
        /// <param name="autoNegotiateFail"> Auto negotiate failed status on return.</param>
        /// <param name="linkDown"> Link down status on return.</param>
        /// <param name="remoteFault"> Remote fault status on return.</param>
        /// <param name="linkSpeed"> Link speed on return. (10 for 10 Mbps / 100 for 100Mbps)</param>
        /// <param name="fullDuplex"> Full duplex status on return. (false for half duplex / true for full duplex) </param>
        /// <returns> 0 for success</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(4);       // Sub Command: Get PHY Status
            // Send Command
            int status = Comm.Execute(cmd, true);
            // On a failed read, every ref flag keeps the value the caller passed in.
            if (status != 0) return status;
            // Extract the data.
            byte readData = cmd.ReceivedData[0];
            // Status byte bits: 0x01 read fail, 0x02 auto negotiate fail, 0x04 link down, 0x08
            // remote fault, 0x40 full duplex.
            readFail = (readData & 0x01) == 0x01;
            autoNegotiateFail = (readData & 0x02) == 0x02;
            linkDown = (readData & 0x04) == 0x04;
            remoteFault = (readData & 0x08) == 0x08;
            // Bits 4 and 5 carry the speed code. 0x10 means 100 and 0x00 means 10. For the codes
            // 0x20 and 0x30, linkSpeed is left as the caller passed it in.
            byte localData = (byte)(readData & 0x30);
            if (localData == 0x10)
            {
                linkSpeed = 100;
            }
            else if (localData == 0x00)
            {
                linkSpeed = 10;
            }
            fullDuplex = (readData & 0x40) == 0x40;
            return status;

        }// GetPHYStatus()
        //==================================================================================================
        /// <summary>
        ///     Get DHCP enabled.         
        /// </summary>
        /// <param name="enabled"> Read status. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(8);		// Sub Command: Get DHCP enabled
            // Send Command
            enabled = false;
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return status;
        }// GetDHCPEnabled()
        //==================================================================================================
        /// <summary>
        ///     Get Fault code description.         
        /// </summary>
        /// <param name="faultCode"> Fault code. </param>
        /// <param name="faultDescription"> Fault description. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code after the first successful read. A cached code
            // returns 0 without any bus traffic. A failed read caches nothing, so the next call
            // asks the unit again.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            // Unlike the other Network queries, this one sends 92 as a leading byte before the sub
            // command. Sub command 1 selects faults and 2 selects warnings, and the code follows
            // as a ushort.
            cmd.WriteByte(92);  // Command code
            cmd.WriteByte(1);   // Sub Command: Get Fault Description
            cmd.WriteUShort(faultCode);
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // The cache is written only after a successful read, and an existing entry for the
            // code is overwritten.
            faultDescriptions[faultCode] = faultDescription;

            return status;
        }// GetFaultDescription()
        //==================================================================================================
        /// <summary>
        ///     Get Warning code description.         
        /// </summary>
        /// <param name="warningCode"> Warning code. </param>
        /// <param name="warningDescription"> warning description. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Descriptions are cached per code after the first successful read. A cached code
            // returns 0 without any bus traffic, and a failed read is not cached.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            // Same framing as the fault query, with 92 first. Sub command 2 selects the warning
            // text.
            cmd.WriteByte(92);  // Command code
            cmd.WriteByte(2);   // Sub Command: Get warning Description
            cmd.WriteUShort(warningCode);
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;

            return status;
        }// GetWarningDescription()
        //==================================================================================================
        /// <summary>
        ///     Get Domain Name.         
        /// </summary>
        /// <param name="domainName"> Domain name. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetDomainName(ref string domainName)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            // The name is decoded with the system default code page and trimmed. On failure, the
            // ref string is left unchanged.
            cmd.WriteByte(200);  // Sub Command: Get Domain Name.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return status;
        }// GetDomainName()
        //==================================================================================================
        /// <summary>
        ///     Get DNS IP address.         
        /// </summary>
        /// <param name="address"> DNS IP Address. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(202);  // Sub Command: Get DNS IP address.
            // Send Command
            address = new byte[4];
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            Array.Copy(cmd.ReceivedData, address, 4);
            return status;
        }// GetDNSIPAddress()
        //==================================================================================================
        /// <summary>
        ///     Get DNS Configuration.         
        /// </summary>
        /// <param name="dnsConfig"> dns configuration. </param>
        /// <returns> 0 for success </returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            // Construct the command.
            AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.Network);
            cmd.WriteByte(203);  // Sub Command: Get DNS Configuration.
            // Send Command
            int status = Comm.Execute(cmd, true);
            if (status != 0) return status;

            // Extract the data.     
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return status;
        }// GetDNSConfiguration()

        #endregion
        #region Tuning log commands
        //===============================================================================================
        /// <summary>
        ///     Get tuning log contents.         
        /// </summary>
        /// <param name="entries"> tuning log entries </param>
        /// <returns> 0 for success </returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            TuningLogEntry entry;
            // The caller's list is emptied first, so on any return it holds only what this read
            // produced.
            entries.Clear();
            // The log is read in at most 64 blocks. Each block holds 8 records of 16 bytes (128
            // bytes), so at most 512 entries are returned. A failed block returns its status at
            // once, and the entries from earlier blocks stay in the list.
            for (ushort Index = 0; Index < 64; ++Index)
            {
                // Construct the command.
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.TuningLog);
                // Sub command 1 is set through the SubCommand property. The block index follows as
                // a ushort.
                cmd.SubCommand = 1;
                cmd.WriteUShort(Index);            // LogEntryIndex
                int status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                // Record layout at each 16 byte offset: serial (uint32 at +0), entry count (uint32
                // at +4), frequency (int32 at +8), reflected power (int32 at +12).
                for (int Offset = 0; Offset < 128; Offset += 16)
                {
                    // Extract the data for a log entry
                    uint GeneratorSerialNumber = BitConverter.ToUInt32(cmd.ReceivedData, Offset);
                    uint TuningLogEntryCount = BitConverter.ToUInt32(cmd.ReceivedData, Offset + 4);
                    // A record whose serial number and entry count are both zero marks the end of
                    // the stored log, so the whole read stops here with the entries gathered so
                    // far and a status of 0. A record with a zero serial but a nonzero count is
                    // still kept.
                    if ((GeneratorSerialNumber == 0) && (TuningLogEntryCount == 0))    // Empty entry
                        return status;
                    // Frequency and reflected power arrive as signed integers in hundredths. For
                    // example, a raw value of 1356000 becomes 13560.00 and a raw value of -250
                    // becomes -2.50.
                    float Frequency = (float)BitConverter.ToInt32(cmd.ReceivedData, Offset + 8) / 100.0F;
                    float ReflectedPower = (float)BitConverter.ToInt32(cmd.ReceivedData, Offset + 12) / 100.0F;
                    entry = new TuningLogEntry(GeneratorSerialNumber, TuningLogEntryCount, Frequency, ReflectedPower);
                    entries.Add(entry);
                }
            }
            // All 64 blocks were full with no empty record, so the full log of 512 entries was
            // read.
            return 0;
        }// GetTuningLogContents()
        //===============================================================================================
        /// <summary>
        ///     Get tuning log contents.         
        /// </summary>
        /// <param name="state"> tuning log state </param>
        /// <param name="entries"> tuning log entries </param>
        /// <returns> 0 for success </returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            TuningLogEntry entry;
            // The caller's list is emptied first, so on any return it holds only what this read
            // produced.
            entries.Clear();
            // The log is read in at most 64 blocks of 8 records each, so at most 512 entries. A
            // failed block returns its status with the earlier entries left in the list.
            for (ushort Index = 0; Index < 64; ++Index)
            {
                // Construct the command.
                AEBusCmdData cmd = new AEBusCmdData((byte)AEBusCommands.TuningLog);
                cmd.SubCommand = 1;
                cmd.WriteUShort(Index);            // LogEntryIndex
                // This overload adds the state word after the index. It is the only difference
                // from the overload without a state.
                cmd.WriteUShort(state);
                int status = Comm.Execute(cmd, true);
                if (status != 0)
                    return status;
                for (int Offset = 0; Offset < 128; Offset += 16)
                {
                    // Extract the data for a log entry
                    uint GeneratorSerialNumber = BitConverter.ToUInt32(cmd.ReceivedData, Offset);
                    uint TuningLogEntryCount = BitConverter.ToUInt32(cmd.ReceivedData, Offset + 4);
                    // A record whose serial number and entry count are both zero marks the end of
                    // the stored log, so the whole read stops here with the entries gathered so
                    // far and a status of 0.
                    if ((GeneratorSerialNumber == 0) && (TuningLogEntryCount == 0))    // Empty entry
                        return status;
                    // Values arrive as signed integers in hundredths. For example, a raw value of
                    // 1356000 becomes 13560.00.
                    float Frequency = (float)BitConverter.ToInt32(cmd.ReceivedData, Offset + 8) / 100.0F;
                    float ReflectedPower = (float)BitConverter.ToInt32(cmd.ReceivedData, Offset + 12) / 100.0F;
                    entry = new TuningLogEntry(GeneratorSerialNumber, TuningLogEntryCount, Frequency, ReflectedPower);
                    entries.Add(entry);
                }
            }
            return 0;
        }// GetTuningLogContents()
        #endregion
    }
}
