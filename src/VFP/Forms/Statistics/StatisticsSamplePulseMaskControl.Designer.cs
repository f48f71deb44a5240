namespace VFP.Forms.Statistics
{
    partial class StatisticsSamplePulseMaskControl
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
            this.RequestedPulseMaskNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ActualPulseMaskTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.ActualPulseMaskLabel = new VFP.Forms.BaseControls.AELabel();
            this.RequestedPulseMaskLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).BeginInit();
            this.StatisticsParamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(338, 92);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(419, 92);
            // 
            // StatisticsParamGroupBox
            // 
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskNumUpDown);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskTextBox);
            this.StatisticsParamGroupBox.Controls.Add(this.ActualPulseMaskLabel);
            this.StatisticsParamGroupBox.Controls.Add(this.RequestedPulseMaskLabel);
            this.StatisticsParamGroupBox.Size = new System.Drawing.Size(500, 121);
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
            // 
            // RequestedPulseMaskNumUpDown
            // 
            this.RequestedPulseMaskNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskNumUpDown.DecimalPlaces = 1;
            this.RequestedPulseMaskNumUpDown.Location = new System.Drawing.Point(406, 20);
            this.RequestedPulseMaskNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.RequestedPulseMaskNumUpDown.MonitorModeDependent = false;
            this.RequestedPulseMaskNumUpDown.Name = "RequestedPulseMaskNumUpDown";
            this.RequestedPulseMaskNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.RequestedPulseMaskNumUpDown.TabIndex = 26;
            this.RequestedPulseMaskNumUpDown.ValueChanged += new System.EventHandler(this.RequestedPulseMaskNumUpDown_ValueChanged);
            // 
            // ActualPulseMaskTextBox
            // 
            this.ActualPulseMaskTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskTextBox.Location = new System.Drawing.Point(406, 53);
            this.ActualPulseMaskTextBox.MonitorModeDependent = false;
            this.ActualPulseMaskTextBox.Name = "ActualPulseMaskTextBox";
            this.ActualPulseMaskTextBox.ReadOnly = true;
            this.ActualPulseMaskTextBox.Size = new System.Drawing.Size(86, 20);
            this.ActualPulseMaskTextBox.TabIndex = 25;
            // 
            // ActualPulseMaskLabel
            // 
            this.ActualPulseMaskLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActualPulseMaskLabel.AutoSize = true;
            this.ActualPulseMaskLabel.Location = new System.Drawing.Point(259, 56);
            this.ActualPulseMaskLabel.Name = "ActualPulseMaskLabel";
            this.ActualPulseMaskLabel.Size = new System.Drawing.Size(141, 13);
            this.ActualPulseMaskLabel.TabIndex = 24;
            this.ActualPulseMaskLabel.Text = "Actual Pulse Mask Time (μs)";
            // 
            // RequestedPulseMaskLabel
            // 
            this.RequestedPulseMaskLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestedPulseMaskLabel.AutoSize = true;
            this.RequestedPulseMaskLabel.Location = new System.Drawing.Point(237, 22);
            this.RequestedPulseMaskLabel.Name = "RequestedPulseMaskLabel";
            this.RequestedPulseMaskLabel.Size = new System.Drawing.Size(163, 13);
            this.RequestedPulseMaskLabel.TabIndex = 23;
            this.RequestedPulseMaskLabel.Text = "Requested Pulse Mask Time (μs)";
            // 
            // StatisticsSamplePulseMaskControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StatisticsSamplePulseMaskControl";
            this.Size = new System.Drawing.Size(500, 121);
            ((System.ComponentModel.ISupportInitialize)(this.SampleRateNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleCountNumUpDown)).EndInit();
            this.StatisticsParamGroupBox.ResumeLayout(false);
            this.StatisticsParamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestedPulseMaskNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected VFP.Forms.BaseControls.AENumericUpDown RequestedPulseMaskNumUpDown;
        protected VFP.Forms.BaseControls.AETextBox ActualPulseMaskTextBox;
        protected VFP.Forms.BaseControls.AELabel ActualPulseMaskLabel;
        protected VFP.Forms.BaseControls.AELabel RequestedPulseMaskLabel;
    }
}
