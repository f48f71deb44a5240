/*
 * Extends a recipe step editor with two per-step columns for pulse frequency and duty cycle. The
 * base class fills the grid first. ReadStepParameters then reads both values for each row's step
 * with readFlag set, so the cell-changed handler does not write them back. Edits to these columns
 * are parsed as integers and sent one cell at a time, with red text for a parse failure and a bold
 * font for a device error; edits to other columns go to the base handler.
 */
using System;
using System.Windows.Forms;
using VFP.Hal;

namespace VFP.Forms.Configuration.Recipe
{
    /// <summary>
    /// Dual-pulsing recipe editor with final output state that adds each step's pulse frequency
    /// and duty cycle as columns 8 and 9 of the step grid.
    /// </summary>
    public class EditRecipeDualPulsingFinalOutputFreqDutyForm : EditRecipeDualPulsingFinalOutputForm
    {
        #region Fields

        private IEditRecipeDualPulsingFinalOutputFreqDuty device;

        #endregion

        #region Constructors

        public EditRecipeDualPulsingFinalOutputFreqDutyForm()
        {
        }

        public EditRecipeDualPulsingFinalOutputFreqDutyForm(IEditRecipeDualPulsingFinalOutputFreqDuty _device) : base(_device)
        {
            device = _device;

            // These are appended after the base columns, so they become indexes 8 and 9 only while
            // the base grid has exactly eight columns.
            StepParametersDataGridView.Columns.Add("PulseFrequencyColumn", "Pulse Frequency");
            StepParametersDataGridView.Columns.Add("PulseDutyCycleColumn", "Pulse Duty Cycle");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the base columns, then the pulse frequency and duty cycle of each step; a cell is
        /// left empty when its getter reports an error.
        /// </summary>
        protected override void ReadStepParameters()
        {
            base.ReadStepParameters();

            // With no recipe selected, the method returns after the base read and leaves the new
            // cells untouched.
            if (device == null || RecipeNumberComboBox.SelectedIndex < 0) return;

            readFlag = true;

            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;
            int val = 0;

            foreach (DataGridViewRow row in StepParametersDataGridView.Rows)
            {
                // Row index 0 is step 1, so row 4 reads step 5.
                byte stepNumber = (byte)(row.Index + 1);

                if (device.GetRecipeStepPulseFrequency(recipeNumber, stepNumber, ref val) == (int)VFPStatus.SUCCESS)
                {
                    // val is reused across calls, but each cell is written only when its own
                    // getter succeeds.
                    row.Cells[8].Value = val;
                }

                if (device.GetRecipeStepPulseDutyCycle(recipeNumber, stepNumber, ref val) == (int)VFPStatus.SUCCESS)
                {
                    row.Cells[9].Value = val;
                }
            }

            readFlag = false;
        }

        /// <summary>
        /// Writes an edited pulse frequency or duty cycle cell to the device; the other columns go
        /// to the base editor.
        /// </summary>
        protected override void StepParametersDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 8)
            {
                base.StepParametersDataGridView_CellValueChanged(sender, e);
                return;
            }

            // readFlag is true while ReadStepParameters fills cells, so values loaded from the
            // device are not sent straight back.
            if (e.RowIndex < 0 || device == null || readFlag)
            {
                return;
            }

            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;
            byte stepNumber = (byte)(e.RowIndex + 1);
            DataGridViewCell cell = StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            int value = 0;
            int csr = 0;

            try
            {
                value = Convert.ToInt32(cell.Value);
                cell.Style.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception)
            {
                AEMessageBox.Show(string.Format("Failed to parse parameter \"{0}\"", cell.Value));
                // Red text marks a cell whose content was not sent; a later edit that parses sets
                // it back to black.
                cell.Style.ForeColor = System.Drawing.Color.Red;
                return;
            }

            if (e.ColumnIndex == 8)
            {
                csr = device.SetRecipeStepPulseFrequency(recipeNumber, stepNumber, value);
            }
            else if (e.ColumnIndex == 9)
            {
                csr = device.SetRecipeStepPulseDutyCycle(recipeNumber, stepNumber, value);
            }

            if (csr != (int)VFPStatus.SUCCESS)
            {
                // Bold marks the cell as not accepted by the device; a later successful set of the
                // same cell returns it to regular.
                cell.Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Bold);
                AEMessageBox.Show(string.Format("Failed to set parameter. CSR {0}", csr));
                return;
            }

            cell.Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Regular);
        }

        #endregion
    }
}
