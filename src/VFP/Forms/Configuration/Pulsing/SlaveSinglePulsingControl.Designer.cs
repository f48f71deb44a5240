namespace VFP.Forms.Configuration.Pulsing
{
    partial class SlaveSinglePulsingControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SlaveGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SlaveDutyCycleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SlaveDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseMaxOnTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PulseMaxOnTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.SlaveGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseMaxOnTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SlaveGroupBox
            // 
            this.SlaveGroupBox.Controls.Add(this.SlaveDutyCycleNumUpDown);
            this.SlaveGroupBox.Controls.Add(this.SlaveDutyCycleLabel);
            this.SlaveGroupBox.Controls.Add(this.PulseMaxOnTimeNumUpDown);
            this.SlaveGroupBox.Controls.Add(this.PulseMaxOnTimeLabel);
            this.SlaveGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SlaveGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SlaveGroupBox.Name = "SlaveGroupBox";
            this.SlaveGroupBox.Size = new System.Drawing.Size(328, 82);
            this.SlaveGroupBox.TabIndex = 2;
            this.SlaveGroupBox.TabStop = false;
            this.SlaveGroupBox.Text = "Slave";
            // 
            // SlaveDutyCycleNumUpDown
            // 
            this.SlaveDutyCycleNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SlaveDutyCycleNumUpDown.DecimalPlaces = 1;
            this.SlaveDutyCycleNumUpDown.Location = new System.Drawing.Point(202, 44);
            this.SlaveDutyCycleNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.SlaveDutyCycleNumUpDown.MonitorModeDependent = true;
            this.SlaveDutyCycleNumUpDown.Name = "SlaveDutyCycleNumUpDown";
            this.SlaveDutyCycleNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.SlaveDutyCycleNumUpDown.TabIndex = 6;
            // 
            // SlaveDutyCycleLabel
            // 
            this.SlaveDutyCycleLabel.AutoSize = true;
            this.SlaveDutyCycleLabel.Location = new System.Drawing.Point(15, 46);
            this.SlaveDutyCycleLabel.Name = "SlaveDutyCycleLabel";
            this.SlaveDutyCycleLabel.Size = new System.Drawing.Size(102, 13);
            this.SlaveDutyCycleLabel.TabIndex = 5;
            this.SlaveDutyCycleLabel.Text = "Slave duty cycle (%)";
            // 
            // PulseMaxOnTimeNumUpDown
            // 
            this.PulseMaxOnTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PulseMaxOnTimeNumUpDown.Location = new System.Drawing.Point(202, 18);
            this.PulseMaxOnTimeNumUpDown.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
            this.PulseMaxOnTimeNumUpDown.MonitorModeDependent = true;
            this.PulseMaxOnTimeNumUpDown.Name = "PulseMaxOnTimeNumUpDown";
            this.PulseMaxOnTimeNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.PulseMaxOnTimeNumUpDown.TabIndex = 2;
            // 
            // PulseMaxOnTimeLabel
            // 
            this.PulseMaxOnTimeLabel.AutoSize = true;
            this.PulseMaxOnTimeLabel.Location = new System.Drawing.Point(15, 20);
            this.PulseMaxOnTimeLabel.Name = "PulseMaxOnTimeLabel";
            this.PulseMaxOnTimeLabel.Size = new System.Drawing.Size(112, 13);
            this.PulseMaxOnTimeLabel.TabIndex = 1;
            this.PulseMaxOnTimeLabel.Text = "Pulse max on time (μs)";
            // 
            // SlaveSinglePulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.SlaveGroupBox);
            this.Name = "SlaveSinglePulsingControl";
            this.Size = new System.Drawing.Size(328, 82);
            this.SlaveGroupBox.ResumeLayout(false);
            this.SlaveGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlaveDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseMaxOnTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox SlaveGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown SlaveDutyCycleNumUpDown;
        protected VFP.Forms.BaseControls.AELabel SlaveDutyCycleLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulseMaxOnTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel PulseMaxOnTimeLabel;
    }
}
