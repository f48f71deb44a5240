/*
 * Adds an Off/On final output state choice to the recipe editor and keeps it in step with the
 * device. Read loads the stored state into the combo box with readFlag raised, and the selection
 * handler writes user changes to the device. currentFinalOutputState holds the last accepted
 * index, which the handler falls back to when a write fails.
 */
using System;
using System.Windows.Forms;
using VFP.Hal;
using System.Drawing;

namespace VFP.Forms.Configuration
{
	/// <summary>
	/// Recipe editor with a final output state setting.
	/// </summary>
	public class EditRecipeFinalOutputForm : EditRecipeForm
	{
		private IEditRecipeFinalOutput device;

		private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AELabel FinalOutputStateLabel;
        protected VFP.Forms.BaseControls.AEComboBox FinalOutputStateComboBox;
        /// <summary>
        /// Last index that was loaded or accepted by the device; used to undo a rejected selection.
        /// </summary>
        protected int currentFinalOutputState {get;set;}

		public EditRecipeFinalOutputForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public EditRecipeFinalOutputForm(IEditRecipeFinalOutput _device) : base((IEditRecipe)_device)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            device = _device;
		}

        protected override void Read()
        {
            // The base reading runs first; the final output state is then loaded only if a recipe
            // is selected.
            base.Read();

			if (RecipeNumberComboBox.SelectedIndex < 0) {
				return;
			}

			readFlag = true;
           
            byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;
			int val=0;
            if (device.GetRecipeFinalOutputState(recipeNum, ref val) == (int)VFPStatus.SUCCESS) {
                // The device value is used directly as the index: 0 selects Off and 1 selects On.
                FinalOutputStateComboBox.SelectedIndex = val;
            }
			readFlag = false;
        }

		protected virtual void FinalOutputStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Selections made while reading, without a recipe, or without a device are only
            // remembered, not written.
            if ((RecipeNumberComboBox.SelectedIndex < 0) || readFlag || device == null) {
                currentFinalOutputState = FinalOutputStateComboBox.SelectedIndex;
				return;
			}
			
			byte recipeNum = (byte)RecipeNumberComboBox.SelectedItem;

	        if (device.SetRecipeFinalOutputState(recipeNum, FinalOutputStateComboBox.SelectedIndex) == (int)VFPStatus.SUCCESS) {
              currentFinalOutputState = FinalOutputStateComboBox.SelectedIndex;
			        
            } else {
              // Restoring the old index raises SelectedIndexChanged again, which sends the old
              // value back to the device.
              FinalOutputStateComboBox.SelectedIndex = currentFinalOutputState;
            }
		}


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
            this.FinalOutputStateLabel = new VFP.Forms.BaseControls.AELabel();
            this.FinalOutputStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // NumIterationsUpDown
            // 
            this.NumIterationsUpDown.BackColor = System.Drawing.Color.White;
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(6, 472);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(456, 472);
            // 
            // RecipeParametersLabel
            // 
            this.RecipeParametersLabel.Location = new System.Drawing.Point(18, 148);
            // 
            // StepParametersDataGridViewPanel
            // 
            this.StepParametersDataGridViewPanel.Location = new System.Drawing.Point(6, 164);
            // 
            // FinalOutputStateLabel
            // 
            this.FinalOutputStateLabel.AutoSize = true;
            this.FinalOutputStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FinalOutputStateLabel.Location = new System.Drawing.Point(18, 127);
            this.FinalOutputStateLabel.Name = "FinalOutputStateLabel";
            this.FinalOutputStateLabel.Size = new System.Drawing.Size(92, 13);
            this.FinalOutputStateLabel.TabIndex = 29;
            this.FinalOutputStateLabel.Text = "Final Output State";
            // 
            // FinalOutputStateComboBox
            // 
            this.FinalOutputStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FinalOutputStateComboBox.FormattingEnabled = true;
            this.FinalOutputStateComboBox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.FinalOutputStateComboBox.Location = new System.Drawing.Point(179, 124);
            this.FinalOutputStateComboBox.Name = "FinalOutputStateComboBox";
            this.FinalOutputStateComboBox.Size = new System.Drawing.Size(121, 21);
            this.FinalOutputStateComboBox.TabIndex = 28;
            this.FinalOutputStateComboBox.SelectedIndexChanged += new System.EventHandler(this.FinalOutputStateComboBox_SelectedIndexChanged);
            // 
            // EditRecipeFinalOutputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(537, 511);
            this.CloseBox = true;
            this.Controls.Add(this.FinalOutputStateLabel);
            this.Controls.Add(this.FinalOutputStateComboBox);
            this.Name = "EditRecipeFinalOutputForm";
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
            this.Controls.SetChildIndex(this.FinalOutputStateComboBox, 0);
            this.Controls.SetChildIndex(this.FinalOutputStateLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion



    }
}
