namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    partial class LowRealImpedanceCurrentControl
    {
        private System.ComponentModel.IContainer components = null;

        protected VFP.Forms.BaseControls.AEGroupBox CurrentRegModeIgnitionGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown RealMinimumThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AELabel RealMinimumThresholdLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown HighPowerSetpointNumUpDown;
        protected VFP.Forms.BaseControls.AELabel HighPowerSetpointLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown HighPowerSetpointDurationNumUpDown;
        protected VFP.Forms.BaseControls.AELabel HighPowerSetpointDurationLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown RealMonitoringDurationNumUpDown;
        protected VFP.Forms.BaseControls.AELabel RealMonitoringDurationLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown HighCurrentSetpointDurationNumUpDown;
        protected VFP.Forms.BaseControls.AELabel HighCurrentSetpointDurationLabel;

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
            this.CurrentRegModeIgnitionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.HighCurrentSetpointDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighCurrentSetpointDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.HighPowerSetpointDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighPowerSetpointDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.RealMonitoringDurationNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealMonitoringDurationLabel = new VFP.Forms.BaseControls.AELabel();
            this.HighPowerSetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighPowerSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.RealMinimumThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.RealMinimumThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentRegModeIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighCurrentSetpointDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMonitoringDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMinimumThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentRegModeIgnitionGroupBox
            // 
            this.CurrentRegModeIgnitionGroupBox.BorderWidth = 1F;
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighCurrentSetpointDurationNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighCurrentSetpointDurationLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointDurationNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointDurationLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMonitoringDurationNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMonitoringDurationLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.HighPowerSetpointLabel);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMinimumThresholdNumUpDown);
            this.CurrentRegModeIgnitionGroupBox.Controls.Add(this.RealMinimumThresholdLabel);
            this.CurrentRegModeIgnitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentRegModeIgnitionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CurrentRegModeIgnitionGroupBox.Name = "CurrentRegModeIgnitionGroupBox";
            this.CurrentRegModeIgnitionGroupBox.Size = new System.Drawing.Size(308, 166);
            this.CurrentRegModeIgnitionGroupBox.TabIndex = 0;
            this.CurrentRegModeIgnitionGroupBox.TabStop = false;
            this.CurrentRegModeIgnitionGroupBox.Text = "Ignition Assist";
            // 
            // HighCurrentSetpointDurationNumUpDown
            // 
            this.HighCurrentSetpointDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighCurrentSetpointDurationNumUpDown.DecimalPlaces = 2;
            this.HighCurrentSetpointDurationNumUpDown.Location = new System.Drawing.Point(205, 133);
            this.HighCurrentSetpointDurationNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 131072 });
            this.HighCurrentSetpointDurationNumUpDown.MonitorModeDependent = true;
            this.HighCurrentSetpointDurationNumUpDown.Name = "HighCurrentSetpointDurationNumUpDown";
            this.HighCurrentSetpointDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighCurrentSetpointDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.HighCurrentSetpointDurationNumUpDown.TabIndex = 9;
            this.HighCurrentSetpointDurationNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.HighCurrentSetpointDurationNumUpDown.ValueChanged += new System.EventHandler(this.HighCurrentSetpointDurationNumUpDown_ValueChanged);
            // 
            // HighCurrentSetpointDurationLabel
            // 
            this.HighCurrentSetpointDurationLabel.AutoSize = true;
            this.HighCurrentSetpointDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighCurrentSetpointDurationLabel.Location = new System.Drawing.Point(6, 135);
            this.HighCurrentSetpointDurationLabel.Name = "HighCurrentSetpointDurationLabel";
            this.HighCurrentSetpointDurationLabel.Size = new System.Drawing.Size(143, 13);
            this.HighCurrentSetpointDurationLabel.TabIndex = 8;
            this.HighCurrentSetpointDurationLabel.Text = "High Current Setpoint (Amps)";
            // 
            // HighPowerSetpointDurationNumUpDown
            // 
            this.HighPowerSetpointDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighPowerSetpointDurationNumUpDown.Location = new System.Drawing.Point(205, 107);
            this.HighPowerSetpointDurationNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.HighPowerSetpointDurationNumUpDown.MonitorModeDependent = true;
            this.HighPowerSetpointDurationNumUpDown.Name = "HighPowerSetpointDurationNumUpDown";
            this.HighPowerSetpointDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighPowerSetpointDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.HighPowerSetpointDurationNumUpDown.TabIndex = 7;
            this.HighPowerSetpointDurationNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.HighPowerSetpointDurationNumUpDown.ValueChanged += new System.EventHandler(this.HighPowerSetpointDurationNumUpDown_ValueChanged);
            // 
            // HighPowerSetpointDurationLabel
            // 
            this.HighPowerSetpointDurationLabel.AutoSize = true;
            this.HighPowerSetpointDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighPowerSetpointDurationLabel.Location = new System.Drawing.Point(6, 109);
            this.HighPowerSetpointDurationLabel.Name = "HighPowerSetpointDurationLabel";
            this.HighPowerSetpointDurationLabel.Size = new System.Drawing.Size(136, 13);
            this.HighPowerSetpointDurationLabel.TabIndex = 6;
            this.HighPowerSetpointDurationLabel.Text = "High Setpoint Duration (ms)";
            // 
            // RealMonitoringDurationNumUpDown
            // 
            this.RealMonitoringDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RealMonitoringDurationNumUpDown.DecimalPlaces = 2;
            this.RealMonitoringDurationNumUpDown.Location = new System.Drawing.Point(205, 81);
            this.RealMonitoringDurationNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 131072 });
            this.RealMonitoringDurationNumUpDown.MonitorModeDependent = true;
            this.RealMonitoringDurationNumUpDown.Name = "RealMonitoringDurationNumUpDown";
            this.RealMonitoringDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealMonitoringDurationNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RealMonitoringDurationNumUpDown.TabIndex = 5;
            this.RealMonitoringDurationNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealMonitoringDurationNumUpDown.ValueChanged += new System.EventHandler(this.RealMonitoringDurationNumUpDown_ValueChanged);
            // 
            // RealMonitoringDurationLabel
            // 
            this.RealMonitoringDurationLabel.AutoSize = true;
            this.RealMonitoringDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealMonitoringDurationLabel.Location = new System.Drawing.Point(6, 83);
            this.RealMonitoringDurationLabel.Name = "RealMonitoringDurationLabel";
            this.RealMonitoringDurationLabel.Size = new System.Drawing.Size(146, 13);
            this.RealMonitoringDurationLabel.TabIndex = 4;
            this.RealMonitoringDurationLabel.Text = "Real Monitoring Duration (ms)";
            // 
            // HighPowerSetpointNumUpDown
            // 
            this.HighPowerSetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighPowerSetpointNumUpDown.DecimalPlaces = 1;
            this.HighPowerSetpointNumUpDown.Location = new System.Drawing.Point(205, 55);
            this.HighPowerSetpointNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.HighPowerSetpointNumUpDown.MonitorModeDependent = true;
            this.HighPowerSetpointNumUpDown.Name = "HighPowerSetpointNumUpDown";
            this.HighPowerSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.HighPowerSetpointNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.HighPowerSetpointNumUpDown.TabIndex = 3;
            this.HighPowerSetpointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.HighPowerSetpointNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionTimerNumUpDown_ValueChanged);
            // 
            // HighPowerSetpointLabel
            // 
            this.HighPowerSetpointLabel.AutoSize = true;
            this.HighPowerSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.HighPowerSetpointLabel.Location = new System.Drawing.Point(6, 57);
            this.HighPowerSetpointLabel.Name = "HighPowerSetpointLabel";
            this.HighPowerSetpointLabel.Size = new System.Drawing.Size(141, 13);
            this.HighPowerSetpointLabel.TabIndex = 2;
            this.HighPowerSetpointLabel.Text = "High Power Setpoint (Watts)";
            // 
            // RealMinimumThresholdNumUpDown
            // 
            this.RealMinimumThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RealMinimumThresholdNumUpDown.DecimalPlaces = 2;
            this.RealMinimumThresholdNumUpDown.Location = new System.Drawing.Point(205, 29);
            this.RealMinimumThresholdNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 131072 });
            this.RealMinimumThresholdNumUpDown.MonitorModeDependent = true;
            this.RealMinimumThresholdNumUpDown.Name = "RealMinimumThresholdNumUpDown";
            this.RealMinimumThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealMinimumThresholdNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.RealMinimumThresholdNumUpDown.TabIndex = 1;
            this.RealMinimumThresholdNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.RealMinimumThresholdNumUpDown.ValueChanged += new System.EventHandler(this.OuterLoopMultiplierNumUpDown_ValueChanged);
            // 
            // RealMinimumThresholdLabel
            // 
            this.RealMinimumThresholdLabel.AutoSize = true;
            this.RealMinimumThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealMinimumThresholdLabel.Location = new System.Drawing.Point(6, 31);
            this.RealMinimumThresholdLabel.Name = "RealMinimumThresholdLabel";
            this.RealMinimumThresholdLabel.Size = new System.Drawing.Size(159, 13);
            this.RealMinimumThresholdLabel.TabIndex = 0;
            this.RealMinimumThresholdLabel.Text = "Real Minimum Threshold (Ohms)";
            // 
            // LowRealImpedanceCurrentControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.CurrentRegModeIgnitionGroupBox);
            this.Name = "LowRealImpedanceCurrentControl";
            this.Size = new System.Drawing.Size(308, 166);
            this.CurrentRegModeIgnitionGroupBox.ResumeLayout(false);
            this.CurrentRegModeIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighCurrentSetpointDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMonitoringDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighPowerSetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealMinimumThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
