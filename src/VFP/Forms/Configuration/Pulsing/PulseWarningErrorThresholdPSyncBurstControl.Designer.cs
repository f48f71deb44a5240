using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing {
    public partial class PulseWarningErrorThresholdPSyncBurstControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.DutyCycleBurstWarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DutyCycleBurstWarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyBurstWarningThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyBurstWarningThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.WarningErrorThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleWarningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyWarningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleBurstWarningThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyBurstWarningThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // WarningErrorThresholdGroupBox
            // 
            this.WarningErrorThresholdGroupBox.Controls.Add(this.DutyCycleBurstWarningThresholdNumUpDown);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.DutyCycleBurstWarningThresholdLabel);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.FrequencyBurstWarningThresholdNumUpDown);
            this.WarningErrorThresholdGroupBox.Controls.Add(this.FrequencyBurstWarningThresholdLabel);
            this.WarningErrorThresholdGroupBox.Size = new System.Drawing.Size(318, 161);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.FrequencyWarningThresholdLabel, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.FrequencyWarningThresholdNumUpDown, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.DutyCycleWarningThresholdLabel, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.DutyCycleWarningThresholdNumUpDown, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.FrequencyBurstWarningThresholdLabel, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.FrequencyBurstWarningThresholdNumUpDown, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.DutyCycleBurstWarningThresholdLabel, 0);
            this.WarningErrorThresholdGroupBox.Controls.SetChildIndex(this.DutyCycleBurstWarningThresholdNumUpDown, 0);
            // 
            // DutyCycleBurstWarningThresholdNumUpDown
            // 
            this.DutyCycleBurstWarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleBurstWarningThresholdNumUpDown.Location = new System.Drawing.Point(192, 131);
            this.DutyCycleBurstWarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DutyCycleBurstWarningThresholdNumUpDown.MonitorModeDependent = true;
            this.DutyCycleBurstWarningThresholdNumUpDown.Name = "DutyCycleBurstWarningThresholdNumUpDown";
            this.DutyCycleBurstWarningThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.DutyCycleBurstWarningThresholdNumUpDown.TabIndex = 7;
            this.DutyCycleBurstWarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.DutyCycleBurstWarningThresholdNumUpDown_ValueChanged);
            // 
            // DutyCycleBurstWarningThresholdLabel
            // 
            this.DutyCycleBurstWarningThresholdLabel.AutoSize = true;
            this.DutyCycleBurstWarningThresholdLabel.Location = new System.Drawing.Point(15, 125);
            this.DutyCycleBurstWarningThresholdLabel.Name = "DutyCycleBurstWarningThresholdLabel";
            this.DutyCycleBurstWarningThresholdLabel.Size = new System.Drawing.Size(124, 26);
            this.DutyCycleBurstWarningThresholdLabel.TabIndex = 8;
            this.DutyCycleBurstWarningThresholdLabel.Text = "Pulse Duty Cycle \"Burst\"\r\nWarning Threshold";
            // 
            // FrequencyBurstWarningThresholdNumUpDown
            // 
            this.FrequencyBurstWarningThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyBurstWarningThresholdNumUpDown.Location = new System.Drawing.Point(192, 96);
            this.FrequencyBurstWarningThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.FrequencyBurstWarningThresholdNumUpDown.MonitorModeDependent = true;
            this.FrequencyBurstWarningThresholdNumUpDown.Name = "FrequencyBurstWarningThresholdNumUpDown";
            this.FrequencyBurstWarningThresholdNumUpDown.Size = new System.Drawing.Size(120, 20);
            this.FrequencyBurstWarningThresholdNumUpDown.TabIndex = 5;
            this.FrequencyBurstWarningThresholdNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyBurstWarningThresholdNumUpDown_ValueChanged);
            // 
            // FrequencyBurstWarningThresholdLabel
            // 
            this.FrequencyBurstWarningThresholdLabel.AutoSize = true;
            this.FrequencyBurstWarningThresholdLabel.Location = new System.Drawing.Point(15, 90);
            this.FrequencyBurstWarningThresholdLabel.Name = "FrequencyBurstWarningThresholdLabel";
            this.FrequencyBurstWarningThresholdLabel.Size = new System.Drawing.Size(123, 26);
            this.FrequencyBurstWarningThresholdLabel.TabIndex = 6;
            this.FrequencyBurstWarningThresholdLabel.Text = "Pulse Frequency \"Burst\"\r\nWarning Threshold";
            // 
            // PulseWarningErrorThresholdPSyncBurstControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PulseWarningErrorThresholdPSyncBurstControl";
            this.Size = new System.Drawing.Size(318, 161);
            this.WarningErrorThresholdGroupBox.ResumeLayout(false);
            this.WarningErrorThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleWarningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyWarningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCycleBurstWarningThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyBurstWarningThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected AENumericUpDown DutyCycleBurstWarningThresholdNumUpDown;
        protected AELabel DutyCycleBurstWarningThresholdLabel;
        protected AENumericUpDown FrequencyBurstWarningThresholdNumUpDown;
        protected AELabel FrequencyBurstWarningThresholdLabel;
    }
}
