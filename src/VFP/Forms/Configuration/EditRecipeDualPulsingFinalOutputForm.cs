/*
 * Recipe editor that extends the dual pulsing editor with an Off/On final output state for the
 * selected recipe. Read loads the state from the device after the base read, with readFlag set so
 * the change handler records the value instead of writing it back. Choosing a new entry writes it
 * to the device and reverts the combo box if the device reports failure.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Configuration
{
    public class EditRecipeDualPulsingFinalOutputForm : EditRecipeDualPulsingForm
    {
#region Fields

        private IEditRecipeDualPulsingFinalOutput device;

        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEComboBox FinalOutputStateComboBox;
        protected VFP.Forms.BaseControls.AELabel FinalOutputStateLabel;

#endregion

#region Properties

        /// <summary>
        /// Last value known to match the device, used to revert a failed write.
        /// </summary>
        protected int currentFinalOutputState { get; set; }

#endregion

        public EditRecipeDualPulsingFinalOutputForm()
        {
            InitializeComponent();
        }

        public EditRecipeDualPulsingFinalOutputForm(IEditRecipeDualPulsingFinalOutput _device) : base(_device)
        {
            InitializeComponent();

            device = _device;
        }

        protected override void Read()
        {
            base.Read();

            if (RecipeNumberComboBox.SelectedIndex < 0) return;

            readFlag = true;

            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;

            int finalOutputState = 0;

            // A return of 0 counts as success; otherwise the combo box keeps its previous
            // selection. Index 0 is Off and 1 is On.
            if (device.GetRecipeFinalOutputState(recipeNumber, ref finalOutputState) == 0)
            {
                FinalOutputStateComboBox.SelectedIndex = finalOutputState;
            }

            readFlag = false;
        }

        protected virtual void FinalOutputStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no recipe chosen, during Read, or without a device, the new index is only
            // remembered, so a value loaded by Read becomes the fallback for later failed writes.
            if ((RecipeNumberComboBox.SelectedIndex < 0) || readFlag  || device == null) 
            {
                currentFinalOutputState = FinalOutputStateComboBox.SelectedIndex;
                return;
            }
            
            byte recipeNumber = (byte)RecipeNumberComboBox.SelectedItem;

            if (device.SetRecipeFinalOutputState(recipeNumber, FinalOutputStateComboBox.SelectedIndex) == 0)
            {
                currentFinalOutputState = FinalOutputStateComboBox.SelectedIndex;
            }
            else
            {
                // Restoring the index raises this handler again with readFlag clear, so the
                // previous value is written back to the device.
                FinalOutputStateComboBox.SelectedIndex = currentFinalOutputState;
            }
        }

#region Windows Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FinalOutputStateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FinalOutputStateLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // State1RadioButton
            // 
            this.State1RadioButton.Location = new System.Drawing.Point(149, 153);
            // 
            // State0RadioButton
            // 
            this.State0RadioButton.Location = new System.Drawing.Point(213, 153);
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(6, 479);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(456, 479);
            // 
            // RecipeParametersLabel
            // 
            this.RecipeParametersLabel.Location = new System.Drawing.Point(18, 155);
            // 
            // StepParametersDataGridViewPanel
            // 
            this.StepParametersDataGridViewPanel.Location = new System.Drawing.Point(6, 171);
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
            this.FinalOutputStateComboBox.TabIndex = 26;
            this.FinalOutputStateComboBox.SelectedIndexChanged += new System.EventHandler(this.FinalOutputStateComboBox_SelectedIndexChanged);
            // 
            // FinalOutputStateLabel
            // 
            this.FinalOutputStateLabel.AutoSize = true;
            this.FinalOutputStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FinalOutputStateLabel.Location = new System.Drawing.Point(18, 127);
            this.FinalOutputStateLabel.Name = "FinalOutputStateLabel";
            this.FinalOutputStateLabel.Size = new System.Drawing.Size(92, 13);
            this.FinalOutputStateLabel.TabIndex = 27;
            this.FinalOutputStateLabel.Text = "Final Output State";
            // 
            // EditRecipeDualPulsingFinalOutputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(537, 518);
            this.CloseBox = true;
            this.Controls.Add(this.FinalOutputStateLabel);
            this.Controls.Add(this.FinalOutputStateComboBox);
            this.Name = "EditRecipeDualPulsingFinalOutputForm";
            this.Text = "Edit Recipe";
            this.Controls.SetChildIndex(this.State0RadioButton, 0);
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
            this.Controls.SetChildIndex(this.FinalOutputStateComboBox, 0);
            this.Controls.SetChildIndex(this.FinalOutputStateLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
    }
}
