/*
 * Adds recipe final-output frequency ramping to the P00 device. It swaps in a ramping recipe
 * editor and adds four commands that write or read one step's ramp mode or ramp rate. Each command
 * addresses the value with the same bytes: the recipe, module 1, the step, then parameter 7 for
 * mode or 8 for rate. Each returns the result code from Comm.Execute.
 */
using AECommLibrary;
using System;
using VFP.Forms;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    // Final Output setup with frequency ramping available
    // Supported identities : Q00
    class Device_7432011_Q00 : Device_7432011_P00, IEditRecipeFinalOutputFrequencyRamping
    {
        #region Public methods

        // Constructor
        public Device_7432011_Q00(AEBusComm _comm, VFP.Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Replaces the base recipe editor with the ramping form and hands this device to that
        /// form.
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeFinalOutputFrequencyRampingForm(this);
        }

        #endregion

        #region IEditRecipeFinalOutputFrequencyRamping Members

        /// <summary>
        /// Sends command 21 with parameter identifier 7, followed by the mode as an int; the
        /// device's result code is passed back unchanged.
        /// </summary>
        public virtual int SetRecipeStepFrequencyRampMode(byte recipe, byte step, int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21); // SET_RECIPE_STEP_DATA
            cmd.WriteByte(recipe);             // Recipe index
            cmd.WriteByte(1);                  // Module Identifier
            cmd.WriteByte(step);               // Step number
            cmd.WriteByte(7);                  // Parameter Identifier
            cmd.WriteInt(mode);                // Data

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Same layout as the mode setter, but parameter identifier 8 selects the ramp rate.
        /// </summary>
        public virtual int SetRecipeStepFrequencyRampRate(byte recipe, byte step, int rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21); // SET_RECIPE_STEP_DATA
            cmd.WriteByte(recipe);             // Recipe index
            cmd.WriteByte(1);                  // Module Identifier
            cmd.WriteByte(step);               // Step number
            cmd.WriteByte(8);                  // Parameter Identifier
            cmd.WriteInt(rate);                // Data

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sends command 0xBC with parameter identifier 7 in place of a data value. The ref
        /// argument is assigned only when Execute returns 0, so on failure the caller's value is
        /// left unchanged.
        /// </summary>
        public virtual int GetRecipeStepFrequencyRampMode(byte recipe, byte step, ref int mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBC); // GET_RECIPE_STEP_DATA
            cmd.WriteByte(recipe);             // Recipe index
            cmd.WriteByte(1);                  // Module Identifier
            cmd.WriteByte(step);               // Step number
            cmd.WriteByte(7);                  // Header Data

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // Decodes the first four reply bytes in the machine's byte order; a reply shorter than
            // four bytes makes BitConverter throw.
            mode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Mirrors the mode getter, using parameter identifier 8 to read the ramp rate.
        /// </summary>
        public virtual int GetRecipeStepFrequencyRampRate(byte recipe, byte step, ref int rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBC); // GET_RECIPE_STEP_DATA
            cmd.WriteByte(recipe);             // Recipe index
            cmd.WriteByte(1);                  // Module Identifier
            cmd.WriteByte(step);               // Step number
            cmd.WriteByte(8);                  // Header Data

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            rate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return result;
        }

        #endregion
    }
}
