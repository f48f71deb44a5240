/*
 * Shows and edits the per-step parameters of one recipe on a device that keeps separate values for
 * two pulsing states, with radio buttons choosing which state the grid shows. ReadStepParameters
 * fills one grid row per step from the device. The cell-changed handler writes each edited cell
 * back through the matching setter. Both methods take state 0 or 1 from the same radio button and
 * map row r to step r+1, so a write targets the same step and state that was read. readFlag is
 * raised while the grid is filled so those fills are not sent back to the device.
 */
using System;
using System.Windows.Forms;
using VFP.Hal;

namespace VFP.Forms.Configuration
{
	/// <summary>
	/// Recipe editor for devices with two pulsing states.
	/// </summary>
	public class EditRecipeDualPulsingForm : EditRecipeForm
	{
		/// <summary>
		/// Set only by the second constructor; with the parameterless constructor it stays null,
		/// and the cell handler then returns at once.
		/// </summary>
		private IEditRecipeDualPulsing device;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// State1RadioButton starts checked, so the grid shows state 1 until State 0 is chosen;
		/// only this button has a CheckedChanged handler, but since both buttons share one
		/// container, switching either way changes its Checked value and triggers a re-read.
		/// </summary>
		protected VFP.Forms.BaseControls.AERadioButton State1RadioButton;
		protected VFP.Forms.BaseControls.AERadioButton State0RadioButton;

		public EditRecipeDualPulsingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public EditRecipeDualPulsingForm(IEditRecipeDualPulsing _device) : base((IEditRecipe)_device)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            device = _device;
		}

        protected override void ReadStepParameters()
        {
            // Raised before any grid change so the CellValueChanged handler ignores the values
            // written below; it is lowered again on the early return and at the end.
            readFlag = true;

            Int32 val = 0;
            Int32 state = 1;

            // Without both a recipe and a step count selected there is nothing to read, and the
            // grid is left as it was.
            if ((RecipeNumberComboBox.SelectedIndex < 0) || (NumStepsComboBox.SelectedIndex < 0)) {
                readFlag = false;
                return;
            }

            StepParametersDataGridView.Rows.Clear();
            StepParametersDataGridView.Refresh();

            if (((RadioButton)State0RadioButton).Checked)
            {
                state = 0;
            }

            Byte recipeNumber = (Byte)RecipeNumberComboBox.SelectedItem;        

			// Steps are numbered from 1, so step n lands in row n-1; the handler relies on this
			// when it derives stepNumber from RowIndex.
			for (Byte stepNumber = 1; stepNumber <= (Byte)NumStepsComboBox.SelectedItem; stepNumber++) {
				int rowIndex = StepParametersDataGridView.Rows.Add();
				DataGridViewRow row1 = (DataGridViewRow)(StepParametersDataGridView.Rows[rowIndex]);

				row1.Cells[0].Value = stepNumber;

                // Type and duration take no state argument, while columns 3 to 7 are read for the
                // selected state; a nonzero return leaves the cell empty.
                if (device.GetRecipeStepType(recipeNumber, stepNumber, ref val) == 0) {
					row1.Cells[1].Value = val;
				}

				if (device.GetRecipeStepDuration(recipeNumber, stepNumber, ref val) == 0) {
					row1.Cells[2].Value = val;
				}

                if (device.GetRecipeStepSetpoint(recipeNumber, stepNumber, (Byte)state, ref val) == 0) {
					row1.Cells[3].Value = val;
				}

                if (device.GetRecipeStepRampMode(recipeNumber, stepNumber, (Byte)state, ref val) == 0) {
					row1.Cells[4].Value = val;
				}

                if (device.GetRecipeStepRampRate(recipeNumber, stepNumber, (Byte)state, ref val) == 0) {
					row1.Cells[5].Value = val;
				}

                if (device.GetRecipeStepFreqMode(recipeNumber, stepNumber, (Byte)state, ref val) == 0) {
					row1.Cells[6].Value = val;
				}

                if (device.GetRecipeStepFrequency(recipeNumber, stepNumber, (Byte)state, ref val) == 0) {
					row1.Cells[7].Value = val;
				}
			}

			readFlag = false;
        }


		protected virtual void State1RadioButton_CheckedChanged(object sender, EventArgs e)
		{
            ReadStepParameters();
		}

        protected override void StepParametersDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            // Skips header cells, a form built without a device, and changes made while the grid
            // is being read.
            if(e.RowIndex < 0 || e.ColumnIndex < 0 || device == null || readFlag) {
				return;
			}

			Byte recipeNumber = (Byte)RecipeNumberComboBox.SelectedItem;
			Byte stepNumber = (Byte)(e.RowIndex+1);
			Int32 csr = 0;

            Int32 value=0; 
			Int32 state = 1;
			
            if(((RadioButton)State0RadioButton).Checked) {
                state = 0;
            }

			// Text that Convert.ToInt32 cannot parse turns the cell red and nothing is sent; a
			// parsed value sets the text back to black. For example "12" becomes 12, while "abc"
			// throws and is caught here.
			try {
				value = Convert.ToInt32(StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Black;
			}
			catch(Exception) {
				AEMessageBox.Show(string.Format("Failed to parse parameter \"{0}\"", StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = System.Drawing.Color.Red;
                return;
			}

			// Column 0 holds the step number and matches no branch, so csr keeps its initial 0.
			if (e.ColumnIndex == 1) {
                csr = device.SetRecipeStepType(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 2)
			{
                csr = device.SetRecipeStepDuration(recipeNumber, stepNumber, value);
			}
			else if (e.ColumnIndex == 3)
			{
                csr = device.SetRecipeStepSetpoint(recipeNumber, stepNumber, (Byte)state, value);
			}
			else if (e.ColumnIndex == 4)
			{
                csr = device.SetRecipeStepRampMode(recipeNumber, stepNumber, (Byte)state, value);
			}
			else if (e.ColumnIndex == 5)
			{
                csr = device.SetRecipeStepRampRate(recipeNumber, stepNumber, (Byte)state, value);
			}
			else if (e.ColumnIndex == 6)
			{
                csr = device.SetRecipeStepFreqMode(recipeNumber, stepNumber, (Byte)state, value);
			}
			else if (e.ColumnIndex == 7)
			{
                csr = device.SetRecipeStepFrequency(recipeNumber, stepNumber, (Byte)state, value);
			}

			// Bold marks a cell the device rejected; the next accepted write resets it to regular.
			if (csr != (int)VFPStatus.SUCCESS) {
				StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Bold);
				AEMessageBox.Show(string.Format("Failed to set parameter. CSR {0}", csr));				
				return;
			}

			// Font style indicates status of the step parameter
			StepParametersDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font = new System.Drawing.Font(StepParametersDataGridView.Font, System.Drawing.FontStyle.Regular);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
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
            this.State1RadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.State0RadioButton = new VFP.Forms.BaseControls.AERadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // NumIterationsUpDown
            // 
            this.NumIterationsUpDown.BackColor = System.Drawing.Color.White;
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // State1RadioButton
            // 
            this.State1RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.State1RadioButton.AutoSize = true;
            this.State1RadioButton.Checked = true;
            this.State1RadioButton.Location = new System.Drawing.Point(149, 127);
            this.State1RadioButton.MonitorModeDependent = true;
            this.State1RadioButton.Name = "State1RadioButton";
            this.State1RadioButton.Size = new System.Drawing.Size(58, 17);
            this.State1RadioButton.TabIndex = 24;
            this.State1RadioButton.TabStop = true;
            this.State1RadioButton.Text = "State 1";
            this.State1RadioButton.UseVisualStyleBackColor = false;
            this.State1RadioButton.CheckedChanged += new System.EventHandler(this.State1RadioButton_CheckedChanged);
            // 
            // State0RadioButton
            // 
            this.State0RadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.State0RadioButton.AutoSize = true;
            this.State0RadioButton.Location = new System.Drawing.Point(213, 127);
            this.State0RadioButton.Name = "State0RadioButton";
            this.State0RadioButton.Size = new System.Drawing.Size(58, 17);
            this.State0RadioButton.TabIndex = 25;
            this.State0RadioButton.TabStop = true;
            this.State0RadioButton.Text = "State 0";
            this.State0RadioButton.UseVisualStyleBackColor = false;
            // 
            // EditRecipeDualPulsingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(537, 492);
            this.CloseBox = true;
            this.Controls.Add(this.State0RadioButton);
            this.Controls.Add(this.State1RadioButton);
            this.Name = "EditRecipeDualPulsingForm";
            this.Text = "Edit Recipe";
            this.Controls.SetChildIndex(this.RecipeNumberLabel, 0);
            this.Controls.SetChildIndex(this.NumberOfStepsLabel, 0);
            this.Controls.SetChildIndex(this.NumberOfIterationsLabel, 0);
            this.Controls.SetChildIndex(this.RecipeNumberComboBox, 0);
            this.Controls.SetChildIndex(this.NumStepsComboBox, 0);
            this.Controls.SetChildIndex(this.NumIterationsUpDown, 0);
            this.Controls.SetChildIndex(this.ReadButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.StepParametersDataGridViewPanel, 0);
            this.Controls.SetChildIndex(this.RecipeParametersLabel, 0);
            this.Controls.SetChildIndex(this.State1RadioButton, 0);
            this.Controls.SetChildIndex(this.State0RadioButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion



    }
}
