namespace VFP.Forms.Configuration.Pulsing
{
    partial class PowerEdgeRampingDualPulsingControl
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

        private void InitializeComponent()
        {
            this.PowerEdgeRampingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.State0RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1RampTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1RampTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerEdgeRampingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerEdgeRampingGroupBox
            // 
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State0RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State0RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State1RampTimeNumUpDown);
            this.PowerEdgeRampingGroupBox.Controls.Add(this.State1RampTimeLabel);
            this.PowerEdgeRampingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PowerEdgeRampingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PowerEdgeRampingGroupBox.Name = "PowerEdgeRampingGroupBox";
            this.PowerEdgeRampingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PowerEdgeRampingGroupBox.Size = new System.Drawing.Size(325, 71);
            this.PowerEdgeRampingGroupBox.TabIndex = 0;
            this.PowerEdgeRampingGroupBox.TabStop = false;
            this.PowerEdgeRampingGroupBox.Text = "Power Edge Ramping";
            // 
            // State0RampTimeNumUpDown
            // 
            this.State0RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State0RampTimeNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.State0RampTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.State0RampTimeNumUpDown.MonitorModeDependent = true;
            this.State0RampTimeNumUpDown.Name = "State0RampTimeNumUpDown";
            this.State0RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.State0RampTimeNumUpDown.TabIndex = 2;
            this.State0RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State0RampTimeNumUpDown_ValueChanged);
            // 
            // State0RampTimeLabel
            // 
            this.State0RampTimeLabel.AutoSize = true;
            this.State0RampTimeLabel.Location = new System.Drawing.Point(15, 46);
            this.State0RampTimeLabel.Name = "State0RampTimeLabel";
            this.State0RampTimeLabel.Size = new System.Drawing.Size(118, 13);
            this.State0RampTimeLabel.TabIndex = 3;
            this.State0RampTimeLabel.Text = "State 0 Ramp Time (μs)";
            // 
            // State1RampTimeNumUpDown
            // 
            this.State1RampTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.State1RampTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.State1RampTimeNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.State1RampTimeNumUpDown.MonitorModeDependent = true;
            this.State1RampTimeNumUpDown.Name = "State1RampTimeNumUpDown";
            this.State1RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.State1RampTimeNumUpDown.TabIndex = 1;
            this.State1RampTimeNumUpDown.ValueChanged += new System.EventHandler(this.State1RampTimeNumUpDown_ValueChanged);
            // 
            // State1RampTimeLabel
            // 
            this.State1RampTimeLabel.AutoSize = true;
            this.State1RampTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.State1RampTimeLabel.Name = "State1RampTimeLabel";
            this.State1RampTimeLabel.Size = new System.Drawing.Size(118, 13);
            this.State1RampTimeLabel.TabIndex = 1;
            this.State1RampTimeLabel.Text = "State 1 Ramp Time (μs)";
            // 
            // PowerEdgeRampingDualPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PowerEdgeRampingGroupBox);
            this.Name = "PowerEdgeRampingDualPulsingControl";
            this.Size = new System.Drawing.Size(325, 71);
            this.PowerEdgeRampingGroupBox.ResumeLayout(false);
            this.PowerEdgeRampingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1RampTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        protected VFP.Forms.BaseControls.AEGroupBox PowerEdgeRampingGroupBox;
        protected VFP.Forms.BaseControls.AELabel State1RampTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown State1RampTimeNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown State0RampTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State0RampTimeLabel;
    }
}
