namespace VFP.Forms.Technical.ControlLoop
{
    partial class LoopOperationRFBiasSecondaryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.MinFrequencySecondaryNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxFrequencySecondaryNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SecondaryLabel = new VFP.Forms.BaseControls.AELabel();
            this.LoopControlGroupBox.SuspendLayout();
            this.RFDriveGroupBox.SuspendLayout();
            this.RFBiasDACCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFrequencySecondaryNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFrequencySecondaryNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RFBiasDACCalibrationGroupBox
            // 
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.SecondaryLabel);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MaxFrequencySecondaryNumUpDown);
            this.RFBiasDACCalibrationGroupBox.Controls.Add(this.MinFrequencySecondaryNumUpDown);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MinFrequnecyLabel, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MaxFrequencyLabel, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.DestinationLabel, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.SourceLabel, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.InverterOneLabel, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MinFrequencyNumUpDown, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MaxFrequencyNumUpDown, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.DestinationComboBox, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.SourceComboBox, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.RFBiasSendButton, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.RFBiasReadButton, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MinFrequencySecondaryNumUpDown, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.MaxFrequencySecondaryNumUpDown, 0);
            this.RFBiasDACCalibrationGroupBox.Controls.SetChildIndex(this.SecondaryLabel, 0);
            // 
            // RFBiasReadButton
            // 
            this.RFBiasReadButton.Location = new System.Drawing.Point(229, 117);
            // 
            // RFBiasSendButton
            // 
            this.RFBiasSendButton.Location = new System.Drawing.Point(229, 90);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.Location = new System.Drawing.Point(103, 114);
            this.SourceComboBox.Size = new System.Drawing.Size(97, 21);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.Location = new System.Drawing.Point(103, 90);
            this.DestinationComboBox.Size = new System.Drawing.Size(97, 21);
            // 
            // MaxFrequencyNumUpDown
            // 
            this.MaxFrequencyNumUpDown.Location = new System.Drawing.Point(103, 64);
            this.MaxFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // MinFrequencyNumUpDown
            // 
            this.MinFrequencyNumUpDown.Location = new System.Drawing.Point(103, 38);
            this.MinFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // InverterOneLabel
            // 
            this.InverterOneLabel.Location = new System.Drawing.Point(122, 22);
            this.InverterOneLabel.Size = new System.Drawing.Size(41, 13);
            this.InverterOneLabel.Text = "Primary";
            // 
            // SourceLabel
            // 
            this.SourceLabel.Location = new System.Drawing.Point(23, 117);
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.Location = new System.Drawing.Point(23, 93);
            // 
            // MaxFrequencyLabel
            // 
            this.MaxFrequencyLabel.Location = new System.Drawing.Point(23, 66);
            // 
            // MinFrequnecyLabel
            // 
            this.MinFrequnecyLabel.Location = new System.Drawing.Point(23, 40);
            // 
            // MinFrequencySecondaryNumUpDown
            // 
            this.MinFrequencySecondaryNumUpDown.Location = new System.Drawing.Point(212, 38);
            this.MinFrequencySecondaryNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MinFrequencySecondaryNumUpDown.MonitorModeDependent = false;
            this.MinFrequencySecondaryNumUpDown.Name = "MinFrequencySecondaryNumUpDown";
            this.MinFrequencySecondaryNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MinFrequencySecondaryNumUpDown.TabIndex = 11;
            // 
            // MaxFrequencySecondaryNumUpDown
            // 
            this.MaxFrequencySecondaryNumUpDown.Location = new System.Drawing.Point(212, 64);
            this.MaxFrequencySecondaryNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.MaxFrequencySecondaryNumUpDown.MonitorModeDependent = false;
            this.MaxFrequencySecondaryNumUpDown.Name = "MaxFrequencySecondaryNumUpDown";
            this.MaxFrequencySecondaryNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MaxFrequencySecondaryNumUpDown.TabIndex = 12;
            // 
            // SecondaryLabel
            // 
            this.SecondaryLabel.AutoSize = true;
            this.SecondaryLabel.Location = new System.Drawing.Point(228, 22);
            this.SecondaryLabel.Name = "SecondaryLabel";
            this.SecondaryLabel.Size = new System.Drawing.Size(58, 13);
            this.SecondaryLabel.TabIndex = 13;
            this.SecondaryLabel.Text = "Secondary";
            // 
            // LoopOperationRFBiasSecondaryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LoopOperationRFBiasSecondaryControl";
            this.LoopControlGroupBox.ResumeLayout(false);
            this.LoopControlGroupBox.PerformLayout();
            this.RFDriveGroupBox.ResumeLayout(false);
            this.RFDriveGroupBox.PerformLayout();
            this.RFBiasDACCalibrationGroupBox.ResumeLayout(false);
            this.RFBiasDACCalibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinFrequencySecondaryNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxFrequencySecondaryNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VFP.Forms.BaseControls.AENumericUpDown MinFrequencySecondaryNumUpDown;
        private VFP.Forms.BaseControls.AELabel SecondaryLabel;
        private VFP.Forms.BaseControls.AENumericUpDown MaxFrequencySecondaryNumUpDown;
    }
}
