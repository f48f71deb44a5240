using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Pulsing {
    public partial class PulseWarningFaultStatusControl {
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
            this.WarningFaultStatusGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.HighPowerFaultLED = new VFP.Forms.BaseControls.AELED();
            this.DutyCycleMeasurementErrorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DutyCycleFaultLED = new VFP.Forms.BaseControls.AELED();
            this.DutyCycleMeasurementErrorLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyFaultLED = new VFP.Forms.BaseControls.AELED();
            this.FrequencyMeasurementErrorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DutyCycleWarningLED = new VFP.Forms.BaseControls.AELED();
            this.FrequencyMeasurementErrorLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyWarningLED = new VFP.Forms.BaseControls.AELED();
            this.WarningFaultStatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // WarningFaultStatusGroupBox
            // 
            this.WarningFaultStatusGroupBox.Controls.Add(this.HighPowerFaultLED);
            this.WarningFaultStatusGroupBox.Controls.Add(this.DutyCycleMeasurementErrorTextBox);
            this.WarningFaultStatusGroupBox.Controls.Add(this.DutyCycleFaultLED);
            this.WarningFaultStatusGroupBox.Controls.Add(this.DutyCycleMeasurementErrorLabel);
            this.WarningFaultStatusGroupBox.Controls.Add(this.FrequencyFaultLED);
            this.WarningFaultStatusGroupBox.Controls.Add(this.FrequencyMeasurementErrorTextBox);
            this.WarningFaultStatusGroupBox.Controls.Add(this.DutyCycleWarningLED);
            this.WarningFaultStatusGroupBox.Controls.Add(this.FrequencyMeasurementErrorLabel);
            this.WarningFaultStatusGroupBox.Controls.Add(this.FrequencyWarningLED);
            this.WarningFaultStatusGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WarningFaultStatusGroupBox.Location = new System.Drawing.Point(0, 0);
            this.WarningFaultStatusGroupBox.Name = "WarningFaultStatusGroupBox";
            this.WarningFaultStatusGroupBox.Size = new System.Drawing.Size(322, 159);
            this.WarningFaultStatusGroupBox.TabIndex = 9;
            this.WarningFaultStatusGroupBox.TabStop = false;
            this.WarningFaultStatusGroupBox.Text = "Warning & Fault Status";
            // 
            // HighPowerFaultLED
            // 
            this.HighPowerFaultLED.AutoSize = true;
            this.HighPowerFaultLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.HighPowerFaultLED.Flashing = false;
            this.HighPowerFaultLED.FlashInterval = 1000D;
            this.HighPowerFaultLED.Location = new System.Drawing.Point(18, 132);
            this.HighPowerFaultLED.Name = "HighPowerFaultLED";
            this.HighPowerFaultLED.Size = new System.Drawing.Size(112, 22);
            this.HighPowerFaultLED.TabIndex = 4;
            this.HighPowerFaultLED.Text = "High Power Fault";
            // 
            // DutyCycleMeasurementErrorTextBox
            // 
            this.DutyCycleMeasurementErrorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleMeasurementErrorTextBox.BackColor = System.Drawing.Color.Linen;
            this.DutyCycleMeasurementErrorTextBox.Location = new System.Drawing.Point(196, 49);
            this.DutyCycleMeasurementErrorTextBox.MonitorModeDependent = false;
            this.DutyCycleMeasurementErrorTextBox.Name = "DutyCycleMeasurementErrorTextBox";
            this.DutyCycleMeasurementErrorTextBox.ReadOnly = true;
            this.DutyCycleMeasurementErrorTextBox.Size = new System.Drawing.Size(120, 20);
            this.DutyCycleMeasurementErrorTextBox.TabIndex = 13;
            // 
            // DutyCycleFaultLED
            // 
            this.DutyCycleFaultLED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleFaultLED.AutoSize = true;
            this.DutyCycleFaultLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DutyCycleFaultLED.Flashing = false;
            this.DutyCycleFaultLED.FlashInterval = 1000D;
            this.DutyCycleFaultLED.Location = new System.Drawing.Point(196, 104);
            this.DutyCycleFaultLED.Name = "DutyCycleFaultLED";
            this.DutyCycleFaultLED.Size = new System.Drawing.Size(108, 22);
            this.DutyCycleFaultLED.TabIndex = 3;
            this.DutyCycleFaultLED.Text = "Duty Cycle Fault";
            // 
            // DutyCycleMeasurementErrorLabel
            // 
            this.DutyCycleMeasurementErrorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleMeasurementErrorLabel.AutoSize = true;
            this.DutyCycleMeasurementErrorLabel.Location = new System.Drawing.Point(193, 20);
            this.DutyCycleMeasurementErrorLabel.Name = "DutyCycleMeasurementErrorLabel";
            this.DutyCycleMeasurementErrorLabel.Size = new System.Drawing.Size(96, 26);
            this.DutyCycleMeasurementErrorLabel.TabIndex = 12;
            this.DutyCycleMeasurementErrorLabel.Text = "Pulse Duty Cycle\r\nMeasurement Error";
            // 
            // FrequencyFaultLED
            // 
            this.FrequencyFaultLED.AutoSize = true;
            this.FrequencyFaultLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FrequencyFaultLED.Flashing = false;
            this.FrequencyFaultLED.FlashInterval = 1000D;
            this.FrequencyFaultLED.Location = new System.Drawing.Point(18, 104);
            this.FrequencyFaultLED.Name = "FrequencyFaultLED";
            this.FrequencyFaultLED.Size = new System.Drawing.Size(107, 22);
            this.FrequencyFaultLED.TabIndex = 2;
            this.FrequencyFaultLED.Text = "Frequency Fault";
            // 
            // FrequencyMeasurementErrorTextBox
            // 
            this.FrequencyMeasurementErrorTextBox.BackColor = System.Drawing.Color.Linen;
            this.FrequencyMeasurementErrorTextBox.Location = new System.Drawing.Point(18, 49);
            this.FrequencyMeasurementErrorTextBox.MonitorModeDependent = false;
            this.FrequencyMeasurementErrorTextBox.Name = "FrequencyMeasurementErrorTextBox";
            this.FrequencyMeasurementErrorTextBox.ReadOnly = true;
            this.FrequencyMeasurementErrorTextBox.Size = new System.Drawing.Size(120, 20);
            this.FrequencyMeasurementErrorTextBox.TabIndex = 11;
            // 
            // DutyCycleWarningLED
            // 
            this.DutyCycleWarningLED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutyCycleWarningLED.AutoSize = true;
            this.DutyCycleWarningLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DutyCycleWarningLED.Flashing = false;
            this.DutyCycleWarningLED.FlashInterval = 1000D;
            this.DutyCycleWarningLED.Location = new System.Drawing.Point(196, 76);
            this.DutyCycleWarningLED.Name = "DutyCycleWarningLED";
            this.DutyCycleWarningLED.Size = new System.Drawing.Size(125, 22);
            this.DutyCycleWarningLED.TabIndex = 1;
            this.DutyCycleWarningLED.Text = "Duty Cycle Warning";
            // 
            // FrequencyMeasurementErrorLabel
            // 
            this.FrequencyMeasurementErrorLabel.AutoSize = true;
            this.FrequencyMeasurementErrorLabel.Location = new System.Drawing.Point(15, 20);
            this.FrequencyMeasurementErrorLabel.Name = "FrequencyMeasurementErrorLabel";
            this.FrequencyMeasurementErrorLabel.Size = new System.Drawing.Size(96, 26);
            this.FrequencyMeasurementErrorLabel.TabIndex = 10;
            this.FrequencyMeasurementErrorLabel.Text = "Pulse Frequency\r\nMeasurement Error";
            // 
            // FrequencyWarningLED
            // 
            this.FrequencyWarningLED.AutoSize = true;
            this.FrequencyWarningLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FrequencyWarningLED.Flashing = false;
            this.FrequencyWarningLED.FlashInterval = 1000D;
            this.FrequencyWarningLED.Location = new System.Drawing.Point(18, 76);
            this.FrequencyWarningLED.Name = "FrequencyWarningLED";
            this.FrequencyWarningLED.Size = new System.Drawing.Size(124, 22);
            this.FrequencyWarningLED.TabIndex = 0;
            this.FrequencyWarningLED.Text = "Frequency Warning";
            // 
            // PulseWarningFaultStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WarningFaultStatusGroupBox);
            this.Name = "PulseWarningFaultStatusControl";
            this.Size = new System.Drawing.Size(322, 159);
            this.WarningFaultStatusGroupBox.ResumeLayout(false);
            this.WarningFaultStatusGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AEGroupBox WarningFaultStatusGroupBox;
        protected AELED HighPowerFaultLED;
        protected AETextBox DutyCycleMeasurementErrorTextBox;
        protected AELED DutyCycleFaultLED;
        protected AELabel DutyCycleMeasurementErrorLabel;
        protected AELED FrequencyFaultLED;
        protected AETextBox FrequencyMeasurementErrorTextBox;
        protected AELED DutyCycleWarningLED;
        protected AELabel FrequencyMeasurementErrorLabel;
        protected AELED FrequencyWarningLED;
    }
}
