using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Recipe
{
    partial class EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Button to reset recipe params to default.
        /// </summary>
        private BaseControls.AEButton ResetDefaultParametersButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ResetDefaultParametersButton = new VFP.Forms.BaseControls.AEButton();
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // State1RadioButton
            // 
            this.State1RadioButton.Location = new System.Drawing.Point(199, 256);
            // 
            // State0RadioButton
            // 
            this.State0RadioButton.Location = new System.Drawing.Point(284, 256);
            // 
            // InfoButton
            // 
            this.InfoButton.Location = new System.Drawing.Point(8, 657);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(959, 657);
            // 
            // RecipeParametersLabel
            // 
            this.RecipeParametersLabel.Location = new System.Drawing.Point(24, 258);
            // 
            // StepParametersDataGridViewPanel
            // 
            this.StepParametersDataGridViewPanel.Location = new System.Drawing.Point(8, 278);
            // 
            // ResetDefaultParametersButton
            // 
            this.ResetDefaultParametersButton.Location = new System.Drawing.Point(239, 183);
            this.ResetDefaultParametersButton.Name = "ResetDefaultParametersButton";
            this.ResetDefaultParametersButton.Size = new System.Drawing.Size(160, 57);
            this.ResetDefaultParametersButton.TabIndex = 28;
            this.ResetDefaultParametersButton.Text = "Reset Default Parameters";
            this.ResetDefaultParametersButton.UseVisualStyleBackColor = false;
            this.ResetDefaultParametersButton.Click += new System.EventHandler(this.ResetDefaultParametersButton_Click);
            // 
            // EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 705);
            this.CloseBox = true;
            this.Controls.Add(this.ResetDefaultParametersButton);
            this.Name = "EditRecipeDualPulsingFinalOutputFreqDutyDefaultForm";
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
            this.Controls.SetChildIndex(this.ResetDefaultParametersButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NumIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IEditRecipeDualPulsingFinalOutputFreqDutyDefault device;
    }
}
