namespace VFP.Forms.Configuration.Frequency {
    partial class FrequencyTuningModeVarToFixedSoloControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.FrequencyTuningModeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.VariableToFixedComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.VariableToFixedLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyTuningModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrequencyTuningModeGroupBox
            // 
            this.FrequencyTuningModeGroupBox.Controls.Add(this.VariableToFixedComboBox);
            this.FrequencyTuningModeGroupBox.Controls.Add(this.VariableToFixedLabel);
            this.FrequencyTuningModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrequencyTuningModeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FrequencyTuningModeGroupBox.Name = "FrequencyTuningModeGroupBox";
            this.FrequencyTuningModeGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FrequencyTuningModeGroupBox.Size = new System.Drawing.Size(325, 51);
            this.FrequencyTuningModeGroupBox.TabIndex = 0;
            this.FrequencyTuningModeGroupBox.TabStop = false;
            this.FrequencyTuningModeGroupBox.Text = "Frequency Tuning Mode";
            // 
            // VariableToFixedComboBox
            // 
            this.VariableToFixedComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VariableToFixedComboBox.FormattingEnabled = true;
            this.VariableToFixedComboBox.Items.AddRange(new object[] {
            "Continuous",
            "Specified"});
            this.VariableToFixedComboBox.Location = new System.Drawing.Point(222, 17);
            this.VariableToFixedComboBox.MonitorModeDependent = true;
            this.VariableToFixedComboBox.Name = "VariableToFixedComboBox";
            this.VariableToFixedComboBox.Size = new System.Drawing.Size(97, 21);
            this.VariableToFixedComboBox.TabIndex = 2;
            this.VariableToFixedComboBox.SelectedIndexChanged += new System.EventHandler(this.VariableToFixedComboBox_SelectedIndexChanged);
            // 
            // VariableToFixedLabel
            // 
            this.VariableToFixedLabel.AutoSize = true;
            this.VariableToFixedLabel.Location = new System.Drawing.Point(15, 20);
            this.VariableToFixedLabel.Name = "VariableToFixedLabel";
            this.VariableToFixedLabel.Size = new System.Drawing.Size(89, 13);
            this.VariableToFixedLabel.TabIndex = 1;
            this.VariableToFixedLabel.Text = "Variable To Fixed";
            // 
            // FrequencyTuningModeVarToFixedSoloControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.FrequencyTuningModeGroupBox);
            this.Name = "FrequencyTuningModeVarToFixedSoloControl";
            this.Size = new System.Drawing.Size(325, 51);
            this.FrequencyTuningModeGroupBox.ResumeLayout(false);
            this.FrequencyTuningModeGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        protected BaseControls.AEGroupBox FrequencyTuningModeGroupBox;
        protected BaseControls.AELabel VariableToFixedLabel;
        protected BaseControls.AEComboBox VariableToFixedComboBox;
    }
}
