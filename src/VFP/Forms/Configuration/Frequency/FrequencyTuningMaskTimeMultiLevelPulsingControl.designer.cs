namespace VFP.Forms.Configuration.Frequency {
    partial class FrequencyTuningMaskTimeMultiLevelPulsingControl {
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
            this.FrequencyTuningMaskTimeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ActualMaskTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualMaskTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.RequestedMaskTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RequestedMaskTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyTuningMaskTimeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedMaskTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FrequencyTuningMaskTimeGroupBox
            // 
            this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.ActualMaskTimeTextBox);
            this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.ActualMaskTimeLabel);
            this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.RequestedMaskTimeNumUpDown);
            this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.RequestedMaskTimeLabel);
            this.FrequencyTuningMaskTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrequencyTuningMaskTimeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FrequencyTuningMaskTimeGroupBox.Name = "FrequencyTuningMaskTimeGroupBox";
            this.FrequencyTuningMaskTimeGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.FrequencyTuningMaskTimeGroupBox.Size = new System.Drawing.Size(325, 71);
            this.FrequencyTuningMaskTimeGroupBox.TabIndex = 0;
            this.FrequencyTuningMaskTimeGroupBox.TabStop = false;
            this.FrequencyTuningMaskTimeGroupBox.Text = "Frequency Tuning Mask Time";
            // 
            // ActualMaskTimeTextBox
            // 
            this.ActualMaskTimeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualMaskTimeTextBox.Location = new System.Drawing.Point(222, 43);
            this.ActualMaskTimeTextBox.MonitorModeDependent = false;
            this.ActualMaskTimeTextBox.Name = "ActualMaskTimeTextBox";
            this.ActualMaskTimeTextBox.ReadOnly = true;
            this.ActualMaskTimeTextBox.Size = new System.Drawing.Size(97, 20);
            this.ActualMaskTimeTextBox.TabIndex = 4;
            // 
            // ActualMaskTimeLabel
            // 
            this.ActualMaskTimeLabel.AutoSize = true;
            this.ActualMaskTimeLabel.Location = new System.Drawing.Point(15, 46);
            this.ActualMaskTimeLabel.Name = "ActualMaskTimeLabel";
            this.ActualMaskTimeLabel.Size = new System.Drawing.Size(130, 13);
            this.ActualMaskTimeLabel.TabIndex = 3;
            this.ActualMaskTimeLabel.Text = "Actual Mask Time CW (%)";
            // 
            // RequestedMaskTimeNumUpDown
            // 
            this.RequestedMaskTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedMaskTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.RequestedMaskTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RequestedMaskTimeNumUpDown.MonitorModeDependent = true;
            this.RequestedMaskTimeNumUpDown.Name = "RequestedMaskTimeNumUpDown";
            this.RequestedMaskTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RequestedMaskTimeNumUpDown.TabIndex = 1;
            this.RequestedMaskTimeNumUpDown.ValueChanged += new System.EventHandler(this.RequestedMaskTimeNumUpDown_ValueChanged);
            // 
            // RequestedMaskTimeLabel
            // 
            this.RequestedMaskTimeLabel.AutoSize = true;
            this.RequestedMaskTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.RequestedMaskTimeLabel.Name = "RequestedMaskTimeLabel";
            this.RequestedMaskTimeLabel.Size = new System.Drawing.Size(152, 13);
            this.RequestedMaskTimeLabel.TabIndex = 1;
            this.RequestedMaskTimeLabel.Text = "Requested Mask Time CW (%)";
            // 
            // FrequencyTuningMaskTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.FrequencyTuningMaskTimeGroupBox);
            this.Name = "FrequencyTuningMaskTimeControl";
            this.Size = new System.Drawing.Size(325, 71);
            this.FrequencyTuningMaskTimeGroupBox.ResumeLayout(false);
            this.FrequencyTuningMaskTimeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedMaskTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		protected BaseControls.AEGroupBox FrequencyTuningMaskTimeGroupBox;
		protected BaseControls.AELabel RequestedMaskTimeLabel;
		protected BaseControls.AENumericUpDown RequestedMaskTimeNumUpDown;
		protected BaseControls.AELabel ActualMaskTimeLabel;
        protected BaseControls.AETextBox ActualMaskTimeTextBox;
    }
}
