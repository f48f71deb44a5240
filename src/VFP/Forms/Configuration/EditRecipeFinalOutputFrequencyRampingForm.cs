/*
 * Extends the final-output recipe editor with two frequency ramping columns per step, on a device
 * whose step parameters take no pulsing-state argument. The constructor appends the two columns.
 * Read fills nine parameter columns per step from the device, and the cell-changed handler writes
 * an edited cell back through the setter for its column. As in the other editors, row r is step
 * r+1, and readFlag stops write-back while the grid is being filled.
 */
using System;
using System.Windows.Forms;
using VFP.Hal;
using System.Drawing;

namespace VFP.Forms.Configuration
{
	/// <summary>
	/// Recipe editor with final output state and frequency ramping settings.
	/// </summary>
	public class EditRecipeFinalOutputFrequencyRampingForm : EditRecipeFinalOutputForm
	{
		/// <summary>
		/// Typed reference used for every step read and write here, including the frequency ramping
		/// ones; it stays null with the parameterless constructor, which the cell handler checks
		/// for.
		/// </summary>
		private IEditRecipeFinalOutputFrequencyRamping device;

		private System.ComponentModel.IContainer components;

		public EditRecipeFinalOutputFrequencyRampingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public EditRecipeFinalOutputFrequencyRampingForm(IEditRecipeFinalOutputFrequencyRamping _device)
            : base((IEditRecipeFinalOutput)_device)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            device = _device;
            
            // Read and the handler address these as cells 8 and 9, so the grid must already hold
            // columns 0 to 7 when they are appended.
            StepParametersDataGridView.Columns.Add("FreqRampModeColumn", "Freq Ramp Mode");
            StepParametersDataGridView.Columns.Add("FreqRampRateColumn", "Freq Ramp Rate");
		}

        #region device specific methods

        /// <summary>
        /// Replaces the base Read without calling it, so only the step grid is reloaded here.
        /// </summary>
        protected override void Read()
        {
            readFlag = true;
                        
            int val = 0;
            int csr = 0;

            // The grid is cleared before the recipe check, so with no recipe selected it ends up
            // empty.
            StepParametersDataGridView.Rows.Clear();
            StepParametersDataGridView.Refresh();

			if (RecipeNumberComboBox.SelectedIndex < 0) {
				// readFlag must be lowered on this early return, or later edits would never reach
				// the device.
				readFlag = false;
				return;
			}

            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;

			// Step n goes into row n-1; for example, with 3 steps, rows 0, 1 and 2 hold steps 1, 2
			// and 3.
			for (Byte stepNumber = 1; stepNumber <= (byte)NumStepsComboBox.SelectedItem; stepNumber++) {
				int rowIndex = StepParametersDataGridView.Rows.Add();
				DataGridViewRow row1 = (DataGridViewRow)(StepParametersDataGridView.Rows[rowIndex]);

				row1.Cells[0].Value = stepNumber;

				// Each getter's status decides whether its cell is filled; on failure the cell
				// stays empty.
				csr = device.GetRecipeStepType(recipeNumber, stepNumber, ref val);
				if (csr == (int)VFPStatus.SUCCESS) {
					row1.Cells[1].Value = val;
				}

				csr = device.GetRecipeStepDuration(recipeNumber, stepNumber, ref val);
				if (csr == (int)VFPStatus.SUCCESS) {
					row1.Cells[2].Value = val;
				}

                csr = device.GetRecipeStepSetpoint(recipeNumber, stepNumber, ref val);
                if (csr == (int)VFPStatus.SUCCESS) {
					row1.Cells[3].Value = val;
				}

				csr = device.GetRecipeStepRampMode(recipeNumber, stepNumber, ref val);
				if (csr == (int)VFPStatus.SUCCESS) {
					row1.Cells[4].Value = val;
				}

                csr = device.GetRecipeStepRampRate(recipeNumber, stepNumber, ref val);
                if (csr == (int)VFPStatus.SUCCESS) {
                    row1.Cells[5].Value = val;
                }
                
                csr = device.GetRecipeStepFreqMode(recipeNumber, stepNumber, ref val);
				if (csr == (int)VFPStatus.SUCCESS) {
					row1.Cells[6].Value = val;
				}

                csr = device.GetRecipeStepFrequency(recipeNumber, stepNumber, ref val);
                if (csr == (int)VFPStatus.SUCCESS) {
                    row1.Cells[7].Value = val;
                }

                // The two added columns are filled last, at indices 8 and 9.
                csr = device.GetRecipeStepFrequencyRampMode(recipeNumber, stepNumber, ref val);
                if (csr == (int)VFPStatus.SUCCESS) {
                    row1.Cells[8].Value = val;
                }

                csr = device.GetRecipeStepFrequencyRampRate(recipeNumber, stepNumber, ref val);
                if (csr == (int)VFPStatus.SUCCESS) {
                    row1.Cells[9].Value = val;
                }
            }

			readFlag = false;
        }

        protected override void StepParametersDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Ignores header cells, a missing device, and the fills made by Read.
			if(e.RowIndex < 0 || e.ColumnIndex < 0 || device == null || readFlag) {
				return;
			}
			Byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;
			Byte stepNumber = (Byte)(e.RowIndex+1);
			Int32 csr = 0;

			Int32 value=0; 


			// Unparsable text turns the cell red and nothing is sent; a parsed value sets the text
			// back to black.
			try {
				value = Convert.ToInt32(StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Black;
			}
			catch(Exception) {
				AEMessageBox.Show(string.Format("Failed to parse parameter \"{0}\"", StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
                return;
			}

			// Each column maps to one setter with no state argument; column 0, the step number,
			// matches none and leaves csr at 0.
			if (e.ColumnIndex == 1) {
                csr = device.SetRecipeStepType(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 2)
			{
                csr = device.SetRecipeStepDuration(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 3)
			{
                csr = device.SetRecipeStepSetpoint(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 4)
			{
                csr = device.SetRecipeStepRampMode(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 5)
			{
                csr = device.SetRecipeStepRampRate(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 6)
			{
                csr = device.SetRecipeStepFreqMode(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 7)
			{
                csr = device.SetRecipeStepFrequency(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 8)
			{
                csr = device.SetRecipeStepFrequencyRampMode(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 9)
			{
                csr = device.SetRecipeStepFrequencyRampRate(recipeNumber, stepNumber, value);
			}
      
			// A rejected write shows the status and bolds the cell; a later accepted write resets
			// it to regular.
			if (csr != (int)VFPStatus.SUCCESS) {
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Bold);
				AEMessageBox.Show(string.Format("Failed to set parameter. CSR {0}", csr));				
				return;
			}

			// Font style indicates status of the step parameter
			StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Regular);
		}
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(719, 472);
            // 
            // StepParametersDataGridViewPanel
            // 
            this.StepParametersDataGridViewPanel.Size = new System.Drawing.Size(788, 302);
            // 
            // EditRecipeFinalOutputFrequencyRampingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 511);
            this.CloseBox = true;
            this.Name = "EditRecipeFinalOutputFrequencyRampingForm";
            this.Text = "Edit Recipe";
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion



    }
}
