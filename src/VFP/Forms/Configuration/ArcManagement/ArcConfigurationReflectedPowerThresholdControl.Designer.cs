namespace VFP.Forms.Configuration.ArcManagement
{
    partial class ArcConfigurationReflectedPowerThresholdControl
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
            this.HighReflectedPowerThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.HighReflectedPowerThresholdLabel = new System.Windows.Forms.Label();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighReflectedPowerThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.HighReflectedPowerThresholdLabel);
            this.ConfigurationGroupBox.Controls.Add(this.HighReflectedPowerThresholdNumUpDown);
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 350);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectionCoefficientLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectionCoefficientNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcSuppressTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcSuppressTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.NumberOfAttemptsLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.NumberOfAttemptsNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.InitialDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.SetpointDelayTimeNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcProtectionLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectedPowerArcDetectionModeComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ReflectedPowerArcDetectionModeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.EnableExternalArcInputComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.EnableExternalArcLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RFPowerLatchStateComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.RFPowerLatchStateLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcOutputSignalControlComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.ArcOutputSignalControlLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.GammaArcDetectionModeComboBox, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.GammaArcDetectionModeLabel, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.HighReflectedPowerThresholdNumUpDown, 0);
            this.ConfigurationGroupBox.Controls.SetChildIndex(this.HighReflectedPowerThresholdLabel, 0);
            // 
            // ReflectionCoefficientNumUpDown
            // 
            this.ReflectionCoefficientNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // SetpointDelayTimeNumUpDown
            // 
            this.SetpointDelayTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // InitialDelayTimeNumUpDown
            // 
            this.InitialDelayTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // NumberOfAttemptsNumUpDown
            // 
            this.NumberOfAttemptsNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // ArcSuppressTimeNumUpDown
            // 
            this.ArcSuppressTimeNumUpDown.BackColor = System.Drawing.Color.White;
            // 
            // HighReflectedPowerThresholdNumUpDown
            // 
            this.HighReflectedPowerThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HighReflectedPowerThresholdNumUpDown.Location = new System.Drawing.Point(242, 322);
            this.HighReflectedPowerThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.HighReflectedPowerThresholdNumUpDown.MonitorModeDependent = true;
            this.HighReflectedPowerThresholdNumUpDown.Name = "HighReflectedPowerThresholdNumUpDown";
            this.HighReflectedPowerThresholdNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.HighReflectedPowerThresholdNumUpDown.TabIndex = 23;
            this.HighReflectedPowerThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HighReflectedPowerThresholdNumUpDown.ValueChanged += new System.EventHandler(this.HighReflectedPowerThresholdNumUpDown_ValueChanged);
            // 
            // HighReflectedPowerThresholdLabel
            // 
            this.HighReflectedPowerThresholdLabel.AutoSize = true;
            this.HighReflectedPowerThresholdLabel.Location = new System.Drawing.Point(19, 324);
            this.HighReflectedPowerThresholdLabel.Name = "HighReflectedPowerThresholdLabel";
            this.HighReflectedPowerThresholdLabel.Size = new System.Drawing.Size(181, 13);
            this.HighReflectedPowerThresholdLabel.TabIndex = 24;
            this.HighReflectedPowerThresholdLabel.Text = "High Reflected Power Threshold (W)";
            // 
            // ArcConfigurationReflectedPowerThresholdControl
            // 
            this.Name = "ArcConfigurationReflectedPowerThresholdControl";
            this.Size = new System.Drawing.Size(345, 350);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighReflectedPowerThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private VFP.Forms.BaseControls.AENumericUpDown HighReflectedPowerThresholdNumUpDown;
        private System.Windows.Forms.Label HighReflectedPowerThresholdLabel;
    }
}
