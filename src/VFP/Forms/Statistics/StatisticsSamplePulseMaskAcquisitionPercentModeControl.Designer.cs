namespace VFP.Forms.Statistics
{
    partial class StatisticsSamplePulseMaskAcquisitionPercentModeControl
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
            this.PulseMaskModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            this.StatisticsParamGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(336, 123);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(417, 123);
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.PulseMaskModeComboBox);
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(500, 152);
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
            this.StatisticsParamGroupBox.Controls.SetChildIndex(this.PulseMaskModeComboBox, 0);
            // 
            // PulseMaskModeComboBox
            // 
            this.PulseMaskModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaskModeComboBox.FormattingEnabled = true;
            this.PulseMaskModeComboBox.Items.AddRange(new object[] {
            "Time Mode",
            "% Mode"});
            this.PulseMaskModeComboBox.Location = new System.Drawing.Point(373, 87);
            this.PulseMaskModeComboBox.MonitorModeDependent = false;
            this.PulseMaskModeComboBox.Name = "PulseMaskModeComboBox";
            this.PulseMaskModeComboBox.Size = new System.Drawing.Size(119, 21);
            this.PulseMaskModeComboBox.TabIndex = 29;
            this.PulseMaskModeComboBox.SelectedIndexChanged += new System.EventHandler(this.PulseMaskModeComboBox_SelectedIndexChanged);
            // 
            // StatisticsSamplePulseMaskAcquisitionPercentModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StatisticsSamplePulseMaskAcquisitionPercentModeControl";
            this.Size = new System.Drawing.Size(500, 152);
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected VFP.Forms.BaseControls.AEComboBox PulseMaskModeComboBox;
    }
}
