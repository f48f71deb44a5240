namespace VFP.Forms.Statistics
{
    partial class StatisticsSamplePulseMaskAcquisitionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.AcquisitionModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.AcquisitionModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            this.StatisticsParamGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.AcquisitionModeComboBox);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.SampleRateNumUpDown, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.SampleRateLabel, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.SampleCountNumUpDown, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.SampleCountLabel, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.SendButton, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.RequestedPulseMaskLabel, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.ActualPulseMaskLabel, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.ActualPulseMaskTextBox, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.RequestedPulseMaskNumUpDown, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.AcquisitionModeComboBox, 0);
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.AcquisitionModeLabel, 0);
            // 
            // AcquisitionModeLabel
            // 
            this.AcquisitionModeLabel.AutoSize = true;
            this.AcquisitionModeLabel.Location = new System.Drawing.Point(6, 90);
            this.AcquisitionModeLabel.Name = "AcquisitionModeLabel";
            this.AcquisitionModeLabel.Size = new System.Drawing.Size(88, 13);
            this.AcquisitionModeLabel.TabIndex = 28;
            this.AcquisitionModeLabel.Text = "Acquisition Mode";
            // 
            // AcquisitionModeComboBox
            // 
            this.AcquisitionModeComboBox.FormattingEnabled = true;
            this.AcquisitionModeComboBox.Items.AddRange(new object[] {
            "Sample",
            "Pulse"});
            this.AcquisitionModeComboBox.Location = new System.Drawing.Point(131, 87);
            this.AcquisitionModeComboBox.MonitorModeDependent = false;
            this.AcquisitionModeComboBox.Name = "AcquisitionModeComboBox";
            this.AcquisitionModeComboBox.Size = new System.Drawing.Size(86, 21);
            this.AcquisitionModeComboBox.TabIndex = 27;
            this.AcquisitionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.AcquisitionModeComboBox_SelectedIndexChanged);
            // 
            // StatisticsSamplePulseMaskAcquisitionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StatisticsSamplePulseMaskAcquisitionControl";
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected VFP.Forms.BaseControls.AELabel AcquisitionModeLabel;
        protected VFP.Forms.BaseControls.AEComboBox AcquisitionModeComboBox;
    }
}
